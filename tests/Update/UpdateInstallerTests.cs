/*
 * Checks the updater's command line. With a numeric parent id and a list of timings, it deletes
 * the other installers in its working folder, then starts the named package with /SILENT. With too
 * few arguments or a non-numeric id, it changes nothing. Both the folder name and the package name
 * contain spaces.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Tests.Update
{
    /// <summary>
    /// Runs the updater program under Mono, as the application starts it, with a parent id that no
    /// process has. The package stand-in is a script that records how it was started.
    /// </summary>
    public class UpdateInstallerTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "updates " + Guid.NewGuid().ToString("N"));
        private readonly string package;

        public UpdateInstallerTests()
        {
            Directory.CreateDirectory(folder);
            package = Path.Combine(folder, "TorbeVik Voice Setup 2.1.exe");
            // The script writes its arguments to started.txt beside itself, which shows whether it
            // ran and how. chmod makes it executable.
            File.WriteAllText(package, "#!/bin/sh\necho \"$*\" > \"$(dirname \"$0\")/started.txt\"\n");
            Process.Start("chmod", $"+x \"{package}\"").WaitForExit();
            File.WriteAllText(Path.Combine(folder, "TorbeVik Voice Setup 2.0.exe"), "old");
            File.WriteAllText(Path.Combine(folder, "old.msi"), "old");
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "keep");
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private void Run(string arguments)
        {
            var start = new ProcessStartInfo("mono", $"\"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TorbeVik.Voice.Update.exe")}\" {arguments}")
            {
                UseShellExecute = false,
                WorkingDirectory = folder,
            };
            using (var updater = Process.Start(start)) Assert.True(updater.WaitForExit(30000));
        }

        private string[] Files() => Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal).ToArray();

        [Fact]
        public void OtherInstallersAreDeletedAndThePackageStartsSilently()
        {
            // The folder holds an older installer, an .msi and notes.txt, which are expected to be
            // removed, removed and kept, respectively.
            Run($"999999 x sk \"100;200;600;800\" {package}");

            string started = Path.Combine(folder, "started.txt");
            // Waits up to 100 × 50 ms for the package to start. The extra 100 ms lets the script
            // finish writing.
            for (int i = 0; i < 100 && !File.Exists(started); i++) Thread.Sleep(50);
            Thread.Sleep(100);
            // The names are sorted ordinally, so the capital 'T' comes before the lower-case
            // names.
            Assert.Equal(new[] { "TorbeVik Voice Setup 2.1.exe", "notes.txt", "started.txt" }, Files());
            Assert.Equal("/SILENT", File.ReadAllText(started).Trim());
        }

        [Fact]
        public void MissingOrNonNumericArgumentsChangeNothing()
        {
            // With either call, nothing may be deleted and no started.txt may appear, even after
            // the 300 ms wait.
            Run($"999999 x sk");
            Run($"parent x sk \"100;200;600;800\" {package}");

            Thread.Sleep(300);
            Assert.Equal(new[] { "TorbeVik Voice Setup 2.0.exe", "TorbeVik Voice Setup 2.1.exe", "notes.txt", "old.msi" }, Files());
        }
    }
}
