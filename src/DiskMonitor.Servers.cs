using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Management;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Disk_Monitor
{
    public partial class DiskMonitor
    {
        /* The saved servers, next to the program: one a line as name,domain,username,password */
        private const string serversFileName = "servers.txt";

        private bool ReadFromFile()
        {
            string serversFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, serversFileName);
            if (!File.Exists(serversFile))
                return false;
            foreach (string line in File.ReadAllLines(serversFile))
            {
                string[] fields = line.Split(new char[] { ',' }, 4);
                if (fields[0].Trim() == "")
                    continue;
                connectionDetails conObj = new connectionDetails();
                conObj.DOMAIN = fields.Length > 1 ? fields[1].Trim() : "";
                conObj.USERNAME = fields.Length > 2 ? fields[2].Trim() : "";
                conObj.PASSWORD = fields.Length > 3 ? fields[3] : "";
                conObj.FIRST_TIME = true;
                connectionDetailsHash[fields[0].Trim()] = conObj;
            }
            return connectionDetailsHash.Count > 0;
        }

        private void loadingFirst()
        {
            serverLoadingPanel.Show();
            serverLoadingPanel.BringToFront();
        }

        /* Reads the server's drives on a thread of its own, unless its last read is still running */
        private void sendConnectionThreads(string serverNameWithDomain)
        {
            Thread diskInfoThread = (Thread)diskInfoThreadHash[serverNameWithDomain];
            if (diskInfoThread != null && diskInfoThread.IsAlive)
                return;
            diskInfoThread = new Thread(() => getDiskInfo(serverNameWithDomain));
            diskInfoThread.Name = "DiskInfoThread";
            diskInfoThreadHash[serverNameWithDomain] = diskInfoThread;
            diskInfoThread.Start();
        }

        private void getDiskInfo(string serverNameWithDomain)
        {
            connectionDetails conObj = (connectionDetails)connectionDetailsHash[serverNameWithDomain];
            List<string> driveNames = new List<string>();
            Hashtable driveDetails = new Hashtable();
            try
            {
                if (serverNameWithDomain == "localhost")
                {
                    foreach (DriveInfo drive in DriveInfo.GetDrives())
                        if (drive.DriveType == DriveType.Fixed && drive.IsReady)
                            addDrive(driveNames, driveDetails, drive.Name, drive.TotalSize, drive.TotalFreeSpace);
                }
                else
                {
                    ConnectionOptions options = new ConnectionOptions();
                    if (conObj.USERNAME != "")
                    {
                        options.Username = conObj.DOMAIN == "" ? conObj.USERNAME : conObj.DOMAIN + "\\" + conObj.USERNAME;
                        options.Password = conObj.PASSWORD;
                    }
                    ManagementScope scope = new ManagementScope("\\\\" + serverNameWithDomain + "\\root\\cimv2", options);
                    scope.Connect();
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, new ObjectQuery("SELECT Name, Size, FreeSpace FROM Win32_LogicalDisk WHERE DriveType = 3"));
                    foreach (ManagementObject disk in searcher.Get())
                        addDrive(driveNames, driveDetails, disk["Name"].ToString(), Convert.ToInt64(disk["Size"]), Convert.ToInt64(disk["FreeSpace"]));
                }
            }
            catch (Exception)
            {
                conObj.FAIL_COUNT++;
                threadFailHandlers();
                return;
            }

            // A first read starts the server afresh; a refresh replaces only the drive data, so the
            // stored folder charts and the current path stay.
            if (conObj.FIRST_TIME)
                diskInfoObjHash[serverNameWithDomain] = new diskInfoClass();
            diskInfoDataClass diskDataObj = ((diskInfoClass)diskInfoObjHash[serverNameWithDomain]).DISKDATAOBJ;
            diskDataObj.DISK_DRIVENAMES = driveNames;
            diskDataObj.DISK_DRIVEDETAILS = driveDetails;
            diskDataObj.DISK_COUNT = driveNames.Count;
            if (diskDataObj.CURRENTPATH == "" && driveNames.Count > 0)
                diskDataObj.CURRENTPATH = driveRoot(driveNames[0]);
            conObj.FAIL_COUNT = 0;
            conObj.FIRST_TIME = false;

            BeginInvoke((MethodInvoker)delegate
            {
                TreeNode serverNode = serverNamesTree.Nodes[serverNameWithDomain];
                if (serverNode == null)
                {
                    serverNode = serverNamesTree.Nodes.Add(serverNameWithDomain, serverNameWithDomain);
                    serverNode.Tag = serverNameWithDomain;
                }
                if (serverNamesTree.SelectedNode == null)
                    serverNamesTree.SelectedNode = serverNode;
                else if (serverNamesTree.SelectedNode == serverNode)
                    showServerDrives(serverNameWithDomain);
            });
        }

        private static void addDrive(List<string> driveNames, Hashtable driveDetails, string driveName, long totalSize, long freeSpace)
        {
            driveDetails[driveName] = new string[] { driveNames.Count.ToString(), totalSize.ToString(), freeSpace.ToString() };
            driveNames.Add(driveName);
        }

        /* A drive's root in the form CURRENTPATH takes: every path ends with "\" */
        private static string driveRoot(string driveName)
        {
            return driveName.TrimEnd('\\', '/') + "\\";
        }

        private void serverNamesTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            showServerDrives(e.Node.Tag.ToString());
        }

        /* Shows the drive labels and the size of each drive of the server */
        private void showServerDrives(string serverNameWithDomain)
        {
            diskInfoDataClass diskDataObj = ((diskInfoClass)diskInfoObjHash[serverNameWithDomain]).DISKDATAOBJ;
            initialiseDriveLabels(diskDataObj);
            populateDriveLabels(diskDataObj);
            StringBuilder details = new StringBuilder();
            foreach (string diskName in diskDataObj.DISK_DRIVENAMES)
            {
                string[] driveDetail = (string[])diskDataObj.DISK_DRIVEDETAILS[diskName];
                details.AppendLine(diskName + "    Total: " + commonMethods.readableSize(Convert.ToInt64(driveDetail[1])) + "    Free: " + commonMethods.readableSize(Convert.ToInt64(driveDetail[2])));
            }
            diskDetailsLabel.Text = details.ToString();
            selectLabel(diskDataObj);
            serverLoadingPanel.Hide();
        }

        /* Marks the label of the drive that the current path is on */
        public void selectLabel(diskInfoDataClass diskDataObj)
        {
            foreach (circleLabel curLabel in diskDataObj.DISK_CIRCLELABELS)
                curLabel.BackColor = diskDataObj.CURRENTPATH.StartsWith(driveRoot(curLabel.Text)) ? commonMethods.selectBaseColor(colorCode) : Color.LightGray;
        }

        /* Runs on the failing server's thread: names every server whose last read failed */
        private void FailEvent()
        {
            List<string> failedServers = new List<string>();
            foreach (string serverNameWithDomain in connectionDetailsHash.Keys)
                if (((connectionDetails)connectionDetailsHash[serverNameWithDomain]).FAIL_COUNT > 0)
                    failedServers.Add(serverNameWithDomain);
            BeginInvoke((MethodInvoker)delegate
            {
                CustomMessage("Could not read the disks of " + string.Join(", ", failedServers));
                serverLoadingPanel.Hide();
            });
        }

        private void CustomMessage(string text)
        {
            statusLabel.Text = text;
            statusClearTimer.Stop();
            statusClearTimer.Start();
        }

        private void statusClearTimer_Tick(object sender, EventArgs e)
        {
            statusClearTimer.Stop();
            statusLabel.Text = "";
        }

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            foreach (string serverNameWithDomain in connectionDetailsHash.Keys)
                if (((connectionDetails)connectionDetailsHash[serverNameWithDomain]).REFRESH)
                {
                    ((connectionDetails)connectionDetailsHash[serverNameWithDomain]).AUTO_REFRESH = true;
                    sendConnectionThreads(serverNameWithDomain);
                }
        }
    }
}
