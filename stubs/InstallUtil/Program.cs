// Stand-in for the setup's host InstallUtil.
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Reflection;

static class Program
{
    static void Main(string[] args)
    {
        InstallContext context = new InstallContext();
        for (int i = 0; i < args.Length - 1; i++)
        {
            string[] pair = args[i].Substring(1).Split(new char[] { '=' }, 2);
            context.Parameters[pair[0]] = pair[1];
        }
        foreach (Type type in Assembly.LoadFrom(args[args.Length - 1]).GetTypes())
        {
            if (TypeDescriptor.GetAttributes(type).Contains(RunInstallerAttribute.Yes))
            {
                Installer installer = (Installer)Activator.CreateInstance(type);
                installer.Context = context;
                IDictionary state = new Hashtable();
                type.GetMethod("OnBeforeInstall", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(installer, new object[] { state });
                installer.Install(state);
            }
        }
    }
}
