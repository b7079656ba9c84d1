/*
 * Tests the package updater in QB_DataControl. One test runs Tools ▸ Online end to end against a
 * release server process on a free loopback port. The others check the rules for queuing
 * downloads, detecting repeats and running one download at a time. The end-to-end test pumps the
 * message queue while it waits, because completion is reported from the download's thread. The
 * queue tests set private fields and call private methods by reflection, all using the same key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace talteTro.Tests
{
    /// <summary>
    /// Tools ▸ Online against the stand-in release server (stubs/ReleaseServer), and the queue rules.
    /// The program's folder is the runner's here: mCache and QBPackage land there and are removed after each test.
    /// </summary>
    public class PackageUpdateTests : IDisposable
    {
        /// <summary>
        /// Keys contain slashes, so the package folder "qbp_" + Key nests as
        /// qbp_release/tuner_2/2024.05.01.
        /// </summary>
        const string Key = "release/tuner_2/2024.05.01";
        static readonly string Packages = Path.Combine(Application.StartupPath, QB_DataControl.QBPackage_Path);

        /// <summary>
        /// xUnit creates a new instance for each test and calls Dispose after it, so every test
        /// starts without these folders.
        /// </summary>
        public void Dispose()
        {
            foreach (string dir in new[] { Packages, Path.Combine(Application.StartupPath, "mCache") })
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        static void WaitFor(WaitHandle done)
        {
            // Waits at most 1000 × 10 ms, about ten seconds, running Application.DoEvents between
            // waits; on timeout it returns silently and leaves the failure to the assertions.
            for (int i = 0; i < 1000 && !done.WaitOne(10); i++) Application.DoEvents();
        }

        [Fact]
        public void Online_DownloadsNewPackageDetails_AndReportsFailureWithServerStopped()
        {
            string root = Path.Combine(Path.GetTempPath(), "qb-release-" + Guid.NewGuid().ToString("N"));
            // The server root holds release/tuner_2/ followed by today's date, containing
            // Image_Option_Detail.xml, which the test expects to be saved as the package's details
            // file.
            string served = Path.Combine(root, "release", "tuner_2", DateTime.Now.ToString("yyyy.MM.dd"));
            Directory.CreateDirectory(served);
            File.WriteAllText(Path.Combine(served, "Image_Option_Detail.xml"), "<details/>");
            // Port 0 lets the system choose a free port; the test reads that port and releases it
            // so the server can bind it.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            var server = Process.Start(new ProcessStartInfo("mono", "ReleaseServer.exe \"" + root + "\" " + port)
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = Path.GetDirectoryName(typeof(PackageUpdateTests).Assembly.Location) });
            try
            {
                // Reading the server's first output line waits until the server has started,
                // before any request is made.
                server.StandardOutput.ReadLine();
                QB_DataControl.ReleaseServer = "http://127.0.0.1:" + port;
                Main main = TestSupport.StartMain();
                main.Show(); // as the user runs it: the label is set from the download's thread
                TestSupport.Click(main, "toolStripMenuItem_Online_Click"); // no release info yet: nothing to do
                var completed = new AutoResetEvent(false);
                // An AutoResetEvent clears itself when a wait succeeds, so each WaitFor below
                // needs a new completion.
                QB_DataControl.Instance().FileDownload_CompletedEvent += item => completed.Set();
                Directory.CreateDirectory(Path.GetDirectoryName(QB_DataControl.ReleaseInfPath));
                // Maps the key to a package name; the details file should then land in
                // Packages/qbp_<key>/<name>/<name>_details.xml.
                File.WriteAllText(QB_DataControl.ReleaseInfPath, "{\"" + Key + "\": \"tuner_2024.05.01\"}");

                TestSupport.Click(main, "toolStripMenuItem_Online_Click");
                WaitFor(completed);
                string details = Path.Combine(Packages, "qbp_" + Key, "tuner_2024.05.01", "tuner_2024.05.01_details.xml");
                Assert.Equal("<details/>", File.ReadAllText(details));
                Label label = TestSupport.Field<Label>(main, "label_mapStarus");
                Assert.Equal("SuccessfulUpgrade", label.Text);

                // With the server gone, a further Online run for the same key is expected to fail
                // and report it.
                server.Kill();
                server.WaitForExit();
                TestSupport.Click(main, "toolStripMenuItem_Online_Click");
                WaitFor(completed);
                Assert.Equal("UpgradeFailed", label.Text);

                // a package folder that cannot be made (a file holds its name) fails the same way
                File.WriteAllText(Path.Combine(Packages, "qbp_release", "tuner_2", "2024.06.01"), "");
                // The file written just above sits where the folder for release/tuner_2/2024.06.01
                // must be created; its parent folder exists from the first download.
                File.WriteAllText(QB_DataControl.ReleaseInfPath, "{\"release/tuner_2/2024.06.01\": \"tuner_2024.06.01\"}");
                // Cleared so that the check below sees a new result, not the UpgradeFailed left by
                // the previous run.
                label.Text = "";
                TestSupport.Click(main, "toolStripMenuItem_Online_Click");
                WaitFor(completed);
                Assert.Equal("UpgradeFailed", label.Text);
                main.Dispose();
            }
            finally
            {
                // The server may already have been killed above.
                if (!server.HasExited) server.Kill();
                Directory.Delete(root, true);
            }
        }

        // a package downloaded before has its folder cleared and is queued again; one still queued or downloading is left as it is
        [Theory]
        [InlineData(false, 0, false)]
        [InlineData(false, 1, true)]
        [InlineData(true, 0, true)]
        public void QBDataCompare_RepeatedPackage_ClearsItsFolderAndQueuesItAgain(bool queued, int dlStatus, bool inFlight)
        {
            var qb = new QB_DataControl();
            string old = Path.Combine(Packages, "qbp_" + Key, "tuner_2024.05.01");
            // The queued entry's folder is just "queued", so only the key links it to this
            // package.
            if (queued)
                qb.set_Vtype_Download("queued", Key);
            else
                SetCurDLItem(qb, old, dlStatus);
            // The old package folder gets a subfolder and a details file, so the check shows it is
            // removed as a whole.
            Directory.CreateDirectory(Path.Combine(old, "sub"));
            File.WriteAllText(Path.Combine(old, "tuner_2024.05.01_details.xml"), "old");

            // A newer version under the same key: with status 0 the old folder is deleted and the
            // new folder is queued; with status 1, or with an entry already queued, neither
            // happens.
            qb.QBDataCompare(new Dictionary<string, QB_DataControl.QbVersion> { { Key, new QB_DataControl.QbVersion("tuner_2024.06.01") } });

            Assert.Equal(inFlight, Directory.Exists(old));
            object[] queue = TestSupport.Field<IEnumerable>(qb, "VType_DL_Queue").Cast<object>().ToArray();
            Assert.Equal(inFlight ? 0 : 1, queue.Count(i => TestSupport.Field<string>(i, "Folder_Path") == Path.Combine(Packages, "qbp_" + Key, "tuner_2024.06.01")));
        }

        // packages download one at a time: the next waits while one is running
        [Fact]
        public void DownloadNextItem_WaitsWhileOneIsRunning()
        {
            var qb = new QB_DataControl();
            SetCurDLItem(qb, Path.Combine(Packages, "running"), 1);
            qb.set_Vtype_Download(Path.Combine(Packages, "next"), Key);
            // The argument array holds one null, passed as the method's single argument.
            TestSupport.Call(qb, "DownloadNextItem", new object[] { null });
            // Status 1 marks a download as running, so the queued item stays in the queue.
            Assert.Single(TestSupport.Field<IEnumerable>(qb, "VType_DL_Queue").Cast<object>());
        }

        static void SetCurDLItem(QB_DataControl qb, string folder, int dlStatus)
        {
            // Sets the private current item, built from a folder and the key through the
            // non-public nested DL_Item type, and then the private status field.
            typeof(QB_DataControl).GetField("CurDLItem", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(qb,
                Activator.CreateInstance(typeof(QB_DataControl).GetNestedType("DL_Item", BindingFlags.NonPublic), folder, Key));
            typeof(QB_DataControl).GetField("VType_DL_status", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(qb, dlStatus);
        }

        [Theory]
        [InlineData(true, Key, true)]
        [InlineData(false, Key, true)]
        [InlineData(true, "release/tuner_2/2024.04.01", false)]
        public void RepeatCheck_KeyQueuedOrDownloading(bool queued, string key, bool repeated)
        {
            var qb = new QB_DataControl();
            string folder = Path.Combine(Packages, "qbp_" + Key, "tuner_2024.05.01");
            if (queued)
                qb.set_Vtype_Download(folder, Key);
            else
                SetCurDLItem(qb, folder, 0);

            // A key counts as repeated when it is queued or is the current download's key,
            // whatever the status; any other key does not.
            Assert.Equal(repeated, (bool)TestSupport.Call(qb, "RepeatCheck", key));
        }
    }
}
