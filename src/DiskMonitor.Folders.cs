using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ChartDirector;

namespace Disk_Monitor
{
    public partial class DiskMonitor
    {
        /* The clicked label's Tag is the drive's index into DISK_DRIVENAMES */
        private void diskNameLabel_Click(object sender, EventArgs e)
        {
            diskInfoDataClass diskDataObj = ((diskInfoClass)diskInfoObjHash[serverNamesTree.SelectedNode.Tag.ToString()]).DISKDATAOBJ;
            if (localFolderFileInfoThread != null && localFolderFileInfoThread.IsAlive)
            {
                localFolderFileInfoThread.Interrupt();
                localFolderFileInfoThread.Abort();
            }
            // traverseFolder adds the closing "\", which makes this the drive's root.
            diskDataObj.CURRENTPATH = diskDataObj.DISK_DRIVENAMES[Convert.ToInt32(((Control)sender).Tag)].TrimEnd('\\', '/');
            traverseFolder("");
        }

        /* Scans the current path on this machine: the size of every sub-folder and file */
        private void getLocalFolderInfo(string serverNameWithDomain)
        {
            try
            {
                diskInfoClass diskObj = (diskInfoClass)diskInfoObjHash[serverNameWithDomain];
                string path = diskObj.DISKDATAOBJ.CURRENTPATH;
                DirectoryInfo folder = new DirectoryInfo(path);
                FolderChartDataClass folderData = new FolderChartDataClass();
                foreach (DirectoryInfo subFolder in folder.GetDirectories())
                    if ((subFolder.Attributes & FileAttributes.ReparsePoint) == 0)
                        folderData.FOLDERINFO_FOLDERS[subFolder.Name] = getFolderSize(subFolder);
                foreach (FileInfo file in folder.GetFiles())
                    folderData.FOLDERINFO_FILES[file.Name] = getFileSize(file);
                folderData.FOLDERINFO_FOLDERCOUNT = Math.Min(10, folderData.FOLDERINFO_FOLDERS.Count);
                diskObj.STOREDFOLDERDATA[path] = folderData;
                ((connectionDetails)connectionDetailsHash[serverNameWithDomain]).REFRESH = true;

                BeginInvoke((MethodInvoker)delegate
                {
                    customPath(path, serverNameWithDomain);
                    initialiseDriveLabels(diskObj.DISKDATAOBJ);
                    populateDriveLabels(diskObj.DISKDATAOBJ);
                    populateFolderChartMethod(folderData, "", 100, false);
                    selectLabel(diskObj.DISKDATAOBJ);
                });
            }
            catch (Exception)
            {
            }
        }

        /* All the files below the folder; links are not followed and what can't be read counts as nothing */
        private static long getFolderSize(DirectoryInfo folder)
        {
            long size = 0;
            try
            {
                foreach (FileInfo file in folder.GetFiles())
                    size += getFileSize(file);
                foreach (DirectoryInfo subFolder in folder.GetDirectories())
                    if ((subFolder.Attributes & FileAttributes.ReparsePoint) == 0)
                        size += getFolderSize(subFolder);
            }
            catch (Exception)
            {
            }
            return size;
        }

        private static long getFileSize(FileInfo file)
        {
            try
            {
                return file.Length;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        private static string sectorTitle(string name, long size)
        {
            return name + " (" + commonMethods.readableSize(size) + ")";
        }

        /* Draws the largest folders, and the rest as one sector, into folderChartViewer, and the
           largest files into fileChartViewer, with the file sector numbered sector (or else titled
           labelName) pulled out */
        private void populateFolderChartMethod(FolderChartDataClass folderData, string labelName, int sector, bool othersSelected)
        {
            List<KeyValuePair<string, long>> folders = folderData.FOLDERINFO_FOLDERS.OrderByDescending(f => f.Value).ToList();
            List<KeyValuePair<string, long>> files = folderData.FOLDERINFO_FILES.OrderByDescending(f => f.Value).ToList();
            int folderCount = folderData.FOLDERINFO_FOLDERCOUNT;
            long others = folders.Skip(folderCount).Sum(f => f.Value) + files.Sum(f => f.Value);
            List<double> folderSizes = folders.Take(folderCount).Select(f => (double)f.Value).ToList();
            List<string> folderTitles = folders.Take(folderCount).Select(f => sectorTitle(f.Key, f.Value)).ToList();
            folderSizes.Add(others);
            folderTitles.Add(sectorTitle("Other Folders & Files", others));

            PieChart folderChart = new PieChart(FolderChartScrollPanel.Width - 20, 330 + 20 * folderTitles.Count);
            folderChart.addTitle("Folders");
            folderChart.setData(folderSizes.ToArray(), folderTitles.ToArray());
            if (othersSelected)
                folderChart.setExplode(folderCount);
            folderChartViewer.Chart = folderChart;
            FolderChartScrollPanel.AutoScrollPosition = new Point(0, folderScrollPos);

            files = files.Take(10).ToList();
            string[] fileTitles = files.Select(f => sectorTitle(f.Key, f.Value)).ToArray();
            explodedFileSector = sector < files.Count ? sector : Array.IndexOf(fileTitles, labelName);
            if (explodedFileSector < 0)
                explodedFileSector = 100;
            PieChart fileChart = new PieChart(FolderChartScrollPanel.Width - 20, 330 + 20 * fileTitles.Length);
            fileChart.addTitle("Files");
            fileChart.setData(files.Select(f => (double)f.Value).ToArray(), fileTitles);
            fileChart.setExplode(explodedFileSector);
            fileChartViewer.Chart = fileChart;
        }

        private void customPath(string path, string serverNameWithDomain)
        {
            currentPathLabel.Text = path;
        }
    }
}
