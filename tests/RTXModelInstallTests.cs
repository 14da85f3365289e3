using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace ValbeTix.Tests
{
    public class RTXModelInstallTests
    {
        private static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;

        private static string Install(string installdir, string dllFolder, bool withConfig)
        {
            if (withConfig)
            {
                File.Copy(Path.Combine(Folder, "App.config"), Path.Combine(installdir, "TencentRTX.exe.config"), true);
            }
            string arguments = "/installdir=" + installdir + " /ip=127.0.0.1 /port=8000 " + Path.Combine(dllFolder, "ValbeTix.dll");
            Process process = Process.Start(new ProcessStartInfo(Path.Combine(Folder, "InstallUtil.exe"), arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            Assert.Equal(withConfig, process.ExitCode == 0);
            return output;
        }

        [Fact]
        public void InstallWritesConfigAndStartsClient()
        {
            Assert.Contains("TencentRTX 127.0.0.1:8000", Install(Folder, Folder, true));
        }

        [Fact]
        public void InstallFailsWithoutConfigAndStartsNothingWithoutClient()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Folder, "copy")).FullName;
            File.Copy(Path.Combine(Folder, "ValbeTix.dll"), Path.Combine(folder, "ValbeTix.dll"), true);
            Assert.Empty(Install(Path.Combine(Folder, "none"), Folder, false));
            Assert.Empty(Install(folder, folder, true));
            Assert.Contains("8000", File.ReadAllText(Path.Combine(folder, "TencentRTX.exe.config")));
        }
    }
}
