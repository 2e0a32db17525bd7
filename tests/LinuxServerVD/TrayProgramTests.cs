/*
 * Runs the tray window inside the test process, with its config file, input feeds and driver log
 * in a fresh temporary folder. It compares the driver calls logged for a feed of button codes with
 * an expected list and checks the text of the window's console. Environment variables and the
 * current directory are process-wide. The constructor therefore sets them for each test, and
 * Dispose restores the directory before deleting the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LinuxServerVD_for_AudioSDK;
using Xunit;

namespace Tests.LinuxServerVD
{
    /// <summary>
    /// Runs the tray form in this process on the channel and driver stand-ins: a feed of button
    /// codes goes in, the driver stand-in's record of calls comes out.
    /// </summary>
    public class TrayProgramTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "svd-" + Guid.NewGuid().ToString("N"));
        private readonly string driverLog;
        private readonly string startDir = Environment.CurrentDirectory;

        public TrayProgramTests()
        {
            Directory.CreateDirectory(dir);
            driverLog = Path.Combine(dir, "driver.log");
            Environment.SetEnvironmentVariable("OALXSERVERVD_LOG", driverLog);
            // Both feeds are cleared so that a feed set by an earlier test cannot reach this one;
            // each test sets only the feed it uses.
            Environment.SetEnvironmentVariable("WFAPI_FEED", null);
            Environment.SetEnvironmentVariable("WTSAPI32_FEED", null);
            // The window reads its config file from the current directory, which is where Config
            // writes it.
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = startDir;
            Directory.Delete(dir, true);
        }

        private void Config(string mode, bool manual, string path)
        {
            // Writes the mode, the manual flag in lowercase and the path. The test without a
            // config relies on this file being absent.
            File.WriteAllText("OAVelvodorComServerAppCustom.config",
                $"<configuration><mode>{mode}</mode><manual>{manual.ToString().ToLower()}</manual><path>{path}</path><debug>true</debug></configuration>");
        }

        private void Feed(string variable, params int[] codes)
        {
            string feed = Path.Combine(dir, variable + ".txt");
            // Writes one code per line, and the variable names the feed file.
            File.WriteAllLines(feed, codes.Select(c => c.ToString()));
            Environment.SetEnvironmentVariable(variable, feed);
        }

        private string[] DriverCalls()
        {
            return File.Exists(driverLog) ? File.ReadAllLines(driverLog) : new string[0];
        }

        /// <summary>
        /// Shows the form, as Application.Run does, until the driver has received the expected
        /// calls or the time is up, then closes it through its own exit menu item.
        /// </summary>
        private (string[] calls, string log) Run(int expectedCalls, int seconds = 15)
        {
            var form = new OALXSVD_WND();
            // The console is a private field, read by reflection to get the log text.
            var console = (RichTextBox)typeof(OALXSVD_WND)
                .GetField("richtextbox_console", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            form.Show();
            var watch = Stopwatch.StartNew();
            while (DriverCalls().Length < expectedCalls && watch.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // A short wait and one more pass of the message loop let any calls beyond the expected
            // count reach the log, so extra calls make the comparison fail.
            Thread.Sleep(300);
            Application.DoEvents();
            // Closes the window through its private exit handler, invoked directly with a null
            // sender.
            typeof(OALXSVD_WND).GetMethod("exitToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { null, EventArgs.Empty });
            return (DriverCalls(), console.Text);
        }

        [Fact]
        public void RelaysConnectButtonsAndDisconnectOverIca()
        {
            Feed("WFAPI_FEED", 100, 101, 102, 200, 50);
            Config("ica", false, "");

            // Six calls are awaited: the initialization plus the five calls the feed produces.
            var (calls, log) = Run(6);

            Assert.Equal(new[]
            {
                "OlysvdInitialize",
                "NotifyConnectHidDevice 49208 534 1972 1",
                "NotifyButtonEvent 49208 1542 1",
                "NotifyButtonEvent 49208 1542 2",
                "NotifyConnectHidDevice 49206 536 1972 2",
                "NotifyDisconnectDevice 49206",
            }, calls);
            Assert.Contains("Welcome .. starting Linux ServerVD Engine", log);
            Assert.Contains("Found Custom Configuration File", log);
            Assert.Contains("DR-2000/1000 connected", log);
        }

        [Fact]
        public void FallsBackToRdpWhenTheIcaChannelDoesNotOpen()
        {
            // ica mode is configured but only the WTSAPI32 feed is given, so the device connects
            // through that channel instead.
            Feed("WTSAPI32_FEED", 1700, 50);
            Config("ica", false, "");

            var (calls, log) = Run(3);

            Assert.Equal(new[] { "OlysvdInitialize", "NotifyConnectHidDevice 49215 662 1972 7", "NotifyDisconnectDevice 49215" }, calls);
            Assert.Contains("Virtual channel olyvc opened!", log);
        }

        [Fact]
        public void WithoutConfigAButtonConnectsItsFamilyFirstAndARepeatedCodeActsOnce()
        {
            // The first 101 connects its family before its button event. The second 101 repeats
            // the first and gives no further button call, and after 0 the code 101 acts again.
            Feed("WFAPI_FEED", 101, 101, 0, 101);

            var (calls, log) = Run(4);

            Assert.Equal(new[]
            {
                "OlysvdInitialize",
                "NotifyConnectHidDevice 49208 534 1972 1",
                "NotifyButtonEvent 49208 1542 1",
                "NotifyButtonEvent 49208 1542 1",
            }, calls);
            Assert.Contains("Warning, found no Configuration File .. using standard configuration", log);
        }

        [Fact]
        public void EachFamilyConnectsAndDisconnectsUnderItsOwnDeviceId()
        {
            Directory.CreateDirectory(Path.Combine(dir, "DSS_FLDA"));
            Feed("WFAPI_FEED", 900, 50, 601, 50);
            Config("ica", false, dir);

            // Seven calls are awaited, but the initialization and the one call with id 49207 are
            // filtered out before comparing.
            var (calls, _) = Run(7);

            Assert.Equal(new[]
            {
                "NotifyConnectHidDevice 49214 607 1972 2",
                "NotifyDisconnectDevice 49214",
                "NotifyConnectDvrDevice 49600 564 1972 " + dir,
                "NotifyButtonEvent 49600 1542 1",
                "NotifyDisconnectDevice 49600",
            }, calls.Where(c => !c.Contains(" 49207 ") && c != "OlysvdInitialize"));
        }

        [Fact]
        public void ManualModeOnlyReportsTheRecorderDrive()
        {
            Directory.CreateDirectory(Path.Combine(dir, "DSS_FLDA"));
            Feed("WFAPI_FEED", 100);
            // Manual mode with the recorder folder present reports only the drive, even though the
            // feed holds a button code.
            Config("ica", true, dir);

            var (calls, _) = Run(2);

            Assert.Equal(new[] { "OlysvdInitialize", "NotifyConnectDvrDevice 49207 556 1972 " + dir }, calls);
        }
    }
}
