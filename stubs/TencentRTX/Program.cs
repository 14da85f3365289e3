// Stand-in for the client TencentRTX.exe.
using System;
using System.Configuration;

static class Program
{
    static void Main()
    {
        Console.WriteLine("TencentRTX " + ConfigurationManager.AppSettings["ip"] + ":" + ConfigurationManager.AppSettings["port"]);
    }
}
