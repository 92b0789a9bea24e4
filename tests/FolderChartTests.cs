/*
 * Builds a throwaway folder tree and shows the form with localhost as its only server. It then
 * points localhost's first drive at that tree, clicks the drive label and waits until the root
 * scan has finished. The tests read the stored scan results through the form's diskInfoObjHash and
 * call the two chart viewers' click handlers directly with hand-made hot-spot attributes. They
 * check which clicks drill into a folder and which pull out or collapse a file sector. xUnit
 * creates a new instance for each test, so each test gets its own tree and form, and Dispose
 * removes both.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ChartDirector;
using Xunit;
using static Disk_Monitor.Tests.FormDriver;

namespace Disk_Monitor.Tests
{
    /* A drive whose root is a folder made here: big (3000 bytes, and 1000 in big/nested), small (500)
       and the files top.txt (200) and other.txt (100); big/link points at small and is not followed */
    public class FolderChartTests : IDisposable
    {
        readonly string drive = Path.Combine(Path.GetTempPath(), "diskmonitor-" + Guid.NewGuid().ToString("N"));
        readonly string root;
        readonly DiskMonitor form = new DiskMonitor();

        public FolderChartTests()
        {
            // The form's paths end in a backslash, so the stored-data keys and currentPathLabel
            // are compared against drive plus "\\", not a platform separator.
            root = drive + "\\";
            Directory.CreateDirectory(Path.Combine(drive, "big", "nested"));
            Directory.CreateDirectory(Path.Combine(drive, "small"));
            File.WriteAllBytes(Path.Combine(drive, "big", "a.bin"), new byte[3000]);
            File.WriteAllBytes(Path.Combine(drive, "big", "nested", "n.bin"), new byte[1000]);
            File.WriteAllBytes(Path.Combine(drive, "small", "s.bin"), new byte[500]);
            File.WriteAllBytes(Path.Combine(drive, "top.txt"), new byte[200]);
            File.WriteAllBytes(Path.Combine(drive, "other.txt"), new byte[100]);
            // Waiting for ln to exit ensures the link exists before the scan starts; the expected
            // sizes below prove it is not followed.
            Process.Start("ln", "-s " + Path.Combine(drive, "small") + " " + Path.Combine(drive, "big", "link")).WaitForExit();

            // Clicks the drive label, with the drive's name pointed at the folder.
            File.Delete(ServersFile);
            // With the servers file gone, showing the form leaves localhost as the only server,
            // and the first drive circle is awaited before it is used.
            form.Show();
            Panel circlesPanel = (Panel)Field(form, "circlesPanel");
            WaitFor(() => circlesPanel.Controls.Count > 0);
            // Swapping the first drive name for the temp folder makes the label click scan that
            // folder instead of a real drive.
            Disks.DISK_DRIVENAMES[0] = drive;
            Call(form, "diskNameLabel_Click", circlesPanel.Controls[0], EventArgs.Empty);
            WaitForPath(root);
        }

        public void Dispose()
        {
            form.Close();
            Directory.Delete(drive, true);
        }

        diskInfoClass Server
        {
            get { return (diskInfoClass)((Hashtable)Field(form, "diskInfoObjHash"))["localhost"]; }
        }

        diskInfoDataClass Disks
        {
            get { return Server.DISKDATAOBJ; }
        }

        void WaitForPath(string path)
        {
            Label currentPathLabel = (Label)Field(form, "currentPathLabel");
            // The label alone is not enough: the scan thread must also have ended, so that
            // STOREDFOLDERDATA holds the finished result.
            WaitFor(() => currentPathLabel.Text == path && !((Thread)Field(form, "localFolderFileInfoThread")).IsAlive);
        }

        /// <summary>
        /// Attributes come as name/value pairs, e.g. ("sector", "0", "title", "big (3.91 KB)")
        /// gives a table with two keys, like a sector hot spot; a lone pair is a legend click.
        /// </summary>
        void click(string viewer, params string[] attributes)
        {
            Hashtable attrValues = new Hashtable();
            for (int i = 0; i < attributes.Length; i += 2)
                attrValues[attributes[i]] = attributes[i + 1];
            Call(form, viewer + "_ClickHotSpot", Field(form, viewer), new WinHotSpotEventArgs(attrValues));
        }

        [Fact]
        public void AScanStoresTheSizeOfEveryFolderAndFile()
        {
            FolderChartDataClass scanned = Server.STOREDFOLDERDATA[root];
            // big is 3000 plus 1000 in nested, so 4000; following the link would have added
            // small's 500.
            Assert.Equal(new Dictionary<string, long> { { "big", 4000 }, { "small", 500 } }, scanned.FOLDERINFO_FOLDERS);
            Assert.Equal(new Dictionary<string, long> { { "top.txt", 200 }, { "other.txt", 100 } }, scanned.FOLDERINFO_FILES);
            Assert.Equal(2, scanned.FOLDERINFO_FOLDERCOUNT);
        }

        [Fact]
        public void AFolderSectorDrillsInAndTheOthersEntryDoesNot()
        {
            // A legend click and a sector click on the "Other" entry must both leave the current
            // path at the root.
            click("folderChartViewer", "title", "Other Folders & Files (300 B)");
            click("folderChartViewer", "sector", "2", "title", "Other Folders & Files (300 B)");
            Assert.Equal(root, Disks.CURRENTPATH);

            // Clicking sector 0, the largest folder, drills in, and the scan of big then stores
            // nested's 1000 bytes.
            click("folderChartViewer", "sector", "0", "title", "big (3.91 KB)");
            WaitForPath(root + "big\\");
            Assert.Equal(1000, Server.STOREDFOLDERDATA[root + "big\\"].FOLDERINFO_FOLDERS["nested"]);
        }

        [Fact]
        public void AFileSectorIsPulledOutAndASecondClickCollapsesIt()
        {
            click("fileChartViewer", "sector", "0", "title", "top.txt (200 B)");
            // The expected values here are 0 after the first click on sector 0, 100 after a second
            // click on it, and 1 after a legend click on other.txt, so the legend title alone has
            // to select the second file.
            Assert.Equal(0, (int)Field(form, "explodedFileSector"));
            click("fileChartViewer", "sector", "0", "title", "top.txt (200 B)");
            Assert.Equal(100, (int)Field(form, "explodedFileSector"));
            click("fileChartViewer", "title", "other.txt (100 B)");
            Assert.Equal(1, (int)Field(form, "explodedFileSector"));
        }
    }
}
