/*
 * Shows the form with no servers file. Localhost must then be the only server, the refresh timer
 * must be running, and the tree must hold one node tagged "localhost". The drive panel must show
 * one circle per fixed, ready drive, and the rotator thread must end within five seconds of
 * closing the form.
 */
using System.Collections;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static Disk_Monitor.Tests.FormDriver;

namespace Disk_Monitor.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheShownWindowShowsLocalhostsDrivesAndEndsItsBannerWhenClosed()
        {
            File.Delete(ServersFile);
            DiskMonitor form = new DiskMonitor();
            form.Show();

            Assert.True(((Hashtable)Field(form, "connectionDetailsHash")).ContainsKey("localhost"));
            Assert.True(((System.Windows.Forms.Timer)Field(form, "refreshTimer")).Enabled);
            TreeView serverNamesTree = (TreeView)Field(form, "serverNamesTree");
            WaitFor(() => serverNamesTree.Nodes.Count == 1);
            Assert.Equal("localhost", serverNamesTree.Nodes[0].Tag);
            // Only fixed drives that are ready are counted; removable, network or unready drives
            // must not get a circle.
            int drives = DriveInfo.GetDrives().Count(drive => drive.DriveType == DriveType.Fixed && drive.IsReady);
            Panel circlesPanel = (Panel)Field(form, "circlesPanel");
            WaitFor(() => circlesPanel.Controls.Count == drives);

            Thread rotator = (Thread)Field(form, "OpMAdRotatorthread");
            Assert.True(rotator.IsAlive);
            form.Close();
            // Join returns false if the thread is still running after 5000 ms, so this checks that
            // closing the form stops the thread.
            Assert.True(rotator.Join(5000));
        }
    }
}
