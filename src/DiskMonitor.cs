/*
 * A Windows Forms window that shows disk usage for the local machine and for saved servers as
 * drive labels and folder and file charts, with a rotating banner image beside them. On load it
 * places the header controls, fetches banner records from a remote report and starts a thread that
 * cycles through them. It then either restores saved servers through ReadFromFile or registers
 * "localhost" with empty credentials, and calls sendConnectionThreads for each server. Per-server
 * state sits in hashtables keyed by the server name held in each tree node's Tag. Chart clicks
 * redraw from cached folder data or start a worker thread that loads a new folder. The banner
 * fields are written by OpManagerAd and Country_Exists_Check, then read by the rotator thread.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using ChartDirector;
using System.Management;
using System.Drawing;
using VimApi = Vim25Api;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json.Linq;
using System.Net;
namespace Disk_Monitor
{
    public partial class DiskMonitor : Form
    {
        #region general initialization
        public DiskMonitor()
        {
            // InitializeComponent must run first, because setDoubleBuffertoControls below uses the
            // panels and tree that it creates.
            InitializeComponent();
           
            // Turned off for any worker thread that touches a control directly; with the check on,
            // such an access would throw InvalidOperationException under the debugger. The banner
            // rotator changes its picture box through Invoke.
            Control.CheckForIllegalCrossThreadCalls = false;
            // The chart library license is set before any WinChartViewer draws a chart.
            Chart.setLicenseCode("<CHARTDIRECTOR_LICENSE_CODE>");
            setDoubleBuffertoControls();
        }

        //events 
        private event threadFail threadFailEvent
        {
            // The event has no storage of its own; handlers are kept in the backing delegate
            // threadFailHandlers, so raising threadFailEvent means invoking threadFailHandlers.
            add { threadFailHandlers += value; }
            remove { threadFailHandlers -= value; }
        }

        //timers
        private System.Windows.Forms.Timer statusClearTimer = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer tp = new System.Windows.Forms.Timer();

        //Hashtables
        private Hashtable hyperVObjHash = new Hashtable();
        private Hashtable vmWareObjHash = new Hashtable();

        //tabs
        private string mainTabTitle = string.Empty;

        //HashTable that stores Folders
        private Hashtable FolderSize = new Hashtable();

        //List that stores the folder's name
        private List<string> FolderNames = new List<string>();

        //Thresholds
        ulong warningThreshold = 60;
        ulong criticalThreshold = 80;

        //obj of commonMethods
        commonMethods commnObj = new commonMethods();

        //Hashattbles
        private Hashtable connectionDetailsHash = new Hashtable();
        private Hashtable diskInfoThreadHash = new Hashtable();
        private Hashtable hyperVThreadHash = new Hashtable();
        private Hashtable vmWareThreadHash = new Hashtable();
        /// <summary>
        /// Keyed by the server name string stored in the selected tree node's Tag. Each value is a
        /// diskInfoClass holding DISKDATAOBJ (the current path and the drive data) and
        /// STOREDFOLDERDATA (folder chart data cached by path).
        /// </summary>
        private Hashtable diskInfoObjHash = new Hashtable();

        //chartviewers
        WinChartViewer fileChartViewer = new WinChartViewer();
        WinChartViewer folderChartViewer = new WinChartViewer();

        //Label enabled checks
        bool folderLabelEnabled = true;       //folder
        bool driveInfoLabelEnabled = true;  //Disk Information
        bool dataStoreLabelEnabled = true;   //DataStore
        bool VMLabelEnabled = true;         //VM
        /// <summary>
        /// Every reset call to populateFolderChartMethod in this file passes sector 100. Clicking
        /// the file-chart sector equal to this value redraws the chart with those same reset
        /// arguments.
        /// </summary>
        int explodedFileSector = 100;

        #endregion

        #region Creator_App_Config

        /// <summary>
        /// Parameterless signature for threadFailEvent; DiskMonitor_Load subscribes FailEvent to
        /// it.
        /// </summary>
        public delegate void threadFail();

        /// <summary>
        /// Shared client for the banner POST request; DiskMonitor_Load sets its Encoding to UTF-8
        /// before the first call.
        /// </summary>
        WebClient CreatorClient = new WebClient();
        string product = "Free Disk Lite Monitor";
        string AdUrl = "https://www.welrerel.com/network-monitoring/?utm_source=FreeTools&utm_campaign=DiskMonitorLite";
        /// <summary>
        /// Starts true and is reset to true for each banner record; Country_Exists_Check sets it to
        /// false only when the first list element does not contain "Nil".
        /// </summary>
        bool Nil_check = true;

        /// <summary>
        /// Fills requestParameters with the authtoken, the owner name and a criteria string that
        /// selects records for this product whose start date is at or before now and whose end date
        /// is at or after now. It also lowercases the time zone and country names, because the
        /// region lists are lowercased before they are compared with them. Any exception is
        /// swallowed, so the fields may keep earlier values.
        /// </summary>
        private void InitializeCreatorObjects()
        {
            /*
              Preparing the necessary details for the POST request in the requestParameters
             */

            try
            {
                // For example, 3 July 2024 at 14:05:09 becomes "03-07-2024 14:05:09", which is
                // spliced into both date comparisons of the criteria.
                currentDate = DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss");
                criteria = "(Product==\"" + product + "\"&&End_date>=\"" + currentDate + "\"&&Start_date<=\"" + currentDate + "\")";
                Os_TimeZone = TimeZone.CurrentTimeZone.StandardName.ToLower();
                os_Country = RegionInfo.CurrentRegion.EnglishName.ToLower();
                requestParameters = new NameValueCollection();
                requestParameters.Add("authtoken", key);
                requestParameters.Add("scope", "creatorapi");
                requestParameters.Add("zc_ownername", CName);
                requestParameters.Add("raw", "true");
                requestParameters.Add("criteria", criteria);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Returns the "Free_Tools_Banners" array from the JSON reply. A missing key gives null
        /// from the indexer, which the ?? turns into an empty array, and a network, parse or cast
        /// failure also returns an empty array, so callers never receive null.
        /// </summary>
        private JArray getCreatorResponse()
        {

            /*
            This function will do the POST request, convert the response to Byte [] object
            and then match the required key and get the respective Array
            */

            try
            {
                // SecurityProtocol is a process-wide setting, so it applies to every later
                // ServicePointManager connection, not only to this request.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11| SecurityProtocolType.Tls12;
                response = CreatorClient.UploadValues("https://creator.evdeza.com/api/json/<APP_LINK_NAME>/view/Free_Tools_Banners_Report", requestParameters);
                joResponse = JObject.Parse(Encoding.UTF8.GetString(response));
                return (JArray)joResponse["Free_Tools_Banners"] ?? new JArray();
            }
            catch (Exception) { return new JArray(); }
        }

        /// <summary>
        /// Rebuilds three parallel lists: image URL, refresh interval and click URL. The three are
        /// always appended together, so one index refers to one banner in all of them, and the
        /// rotator depends on that. An exception inside any record ends the loop, but the entries
        /// added before it are kept.
        /// </summary>
        private void OpManagerAd()
        {

            /*
            This function will send the POST request, get the BLOB type images
            for particular product and then filter based on the regions.
            */

            try
            {
                InitializeCreatorObjects();
                Adarray = getCreatorResponse();
                Product_TotalAds = Adarray.Count;
                // The lists are replaced before the count check, so an empty or failed response
                // leaves them empty and the rotator falls back to the bundled image.
                OpmAdUrlList = new List<string>();
                AdintervalList = new List<int>();
                urlList = new List<string>();
                if (Product_TotalAds > 0)
                {
                    JObject resultObject;
                    foreach (JToken result in Adarray)
                    {
                        resultObject = (JObject)result;
                        // A Format containing "Country" compares the lists against the country
                        // name; any other format compares them against the standard time zone
                        // name.
                        if (((string)resultObject["Format"]).Contains("Country"))
                        {
                            region = os_Country;
                        }
                        else
                        {
                            region = Os_TimeZone;
                        }
                        // Both flags are reset here because Country_Exists_Check only ever moves
                        // them away from these starting values.
                        Nil_check = true;
                        Country_present = false;
                        creatorImage = (string)resultObject["Image"];
                        AdInterval = (int)resultObject["Refreshing_interval"];
                        showurl = (string)resultObject["URL"];

                        /*
                        This logic will form the URL for getting the BLOB image
                        */
                        hyperlink = creatorImage.Split('"')[1];
                        // Example: a link "/a/b/pic.png" gives imageNameStart 5, first part
                        // "/a/b/" and second part "pic.png", so PId is inserted as a path segment
                        // just before the file name.
                        imageNameStart = hyperlink.LastIndexOf('/') + 1;
                        firstpartImageUrl = hyperlink.Substring(0, imageNameStart);
                        secondpartImageUrl = hyperlink.Substring(imageNameStart);
                        imageurl = "https://creator.evdeza.com" + firstpartImageUrl + PId + "/" + secondpartImageUrl;

                        /*
                        This logic decides whether to exculde or include countries
                        */

                        if (((string)resultObject["Show_all_regions"]).Contains("Yes"))
                        {
                            Exclude_RG_List = ((string)resultObject["Exclude_countries"]).ToLower();
                            Country_Exists_Check(Exclude_RG_List);
                            // Exclude mode: the banner is shown when the list begins with "Nil"
                            // (Nil_check stays true) or when no element matches the region.
                            if (Nil_check || !Country_present)
                            {
                                OpmAdUrlList.Add(imageurl);
                                AdintervalList.Add(AdInterval);
                                urlList.Add(showurl);
                            }
                        }
                        else
                        {
                            Include_RG_List = ((string)resultObject["Include_countries"]).ToLower();
                            Country_Exists_Check(Include_RG_List);
                            // Include mode: the banner is shown only when an element matches. A
                            // "Nil" list never sets Country_present, so in this mode it shows
                            // nothing.
                            if (Country_present)
                            {
                                OpmAdUrlList.Add(imageurl);
                                AdintervalList.Add(AdInterval);
                                urlList.Add(showurl);
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Removes the first and last characters of the list and splits the rest on commas; for
        /// example "[india, japan]" gives "india" and " japan". Only the first element is tested
        /// for "Nil". A match is a substring in either direction after trimming, so the element
        /// "united" matches the region "united states". "[]" yields one empty element, which every
        /// region contains, so it counts as a match. A list shorter than two characters makes
        /// Substring throw, and the exception is swallowed with the flags left as reset.
        /// </summary>
        private void Country_Exists_Check(string Region_List)
        {
            try 
            { 
                Region_Array = Region_List.Substring(1, Region_List.Length - 2).Split(',');
                if (!Region_Array[0].Contains("Nil"))
                {
                    Nil_check = false;
                    foreach (string region_element in Region_Array)
                    {
                        if (region_element.Trim().Contains(region) || region.Contains(region_element.Trim()))
                        {
                            Country_present = true;
                            break;
                        }
                    }
                }
            } catch (Exception) { }
        }

        /// <summary>
        /// Runs for the life of the thread and changes the banner picture through Invoke, because
        /// the picture box belongs to the UI thread. Calling Join on its own thread with a timeout
        /// never returns early, so it acts as a timed sleep between banners. The loop ends only
        /// when an exception escapes to the outer catch.
        /// </summary>
        private void OpManagerAdRotator()
        {
            /*
                    This function will initialize the function calls to change the Ad images
             */
            try
            {
                while (true)
                {
                    if (OpmAdUrlList.Count > 0)
                    {
                        // Wraps the index around; with 3 banners, index 3 goes back to 0.
                        if (Ad_Index > OpmAdUrlList.Count - 1)
                        {
                            Ad_Index = 0;
                        }

                        try
                        {
                            pictureBox_OPM.Invoke((MethodInvoker)delegate { pictureBox_OPM.ImageLocation = OpmAdUrlList[Ad_Index]; });
                            // AdUrl always holds the link that belongs to the banner currently
                            // shown.
                            AdUrl = urlList[Ad_Index];
                            // The interval is stored in minutes; for example 5 becomes 300000 ms.
                            // If the indexing throws, threadInterval keeps its previous value and
                            // the index still advances.
                            threadInterval = AdintervalList[Ad_Index] * 60000;
                        }
                        catch (Exception) { }
                        Ad_Index++;
                        OpMAdRotatorthread.Join(threadInterval);
                    }
                    else
                    {
                        pictureBox_OPM.Invoke((MethodInvoker)delegate { pictureBox_OPM.Image = global::Disk_Monitor.Properties.Resources.OpM_Ad; });
                        AdUrl = "https://www.welrerel.com/network-monitoring/?utm_source=FreeTools&utm_campaign=DiskMonitorLite";
                        // With no banners, the bundled image and the default link are shown and
                        // the list is checked again after 86400000 ms, which is 24 hours.
                        OpMAdRotatorthread.Join(86400000);
                    }
                }
            }
            catch (Exception){ }
        }

        #endregion
        private void DiskMonitor_Load(object sender, EventArgs e)
        {
            formWidth = this.Width;
            formHeight = this.Height;

            themePanel.SendToBack();
            // The header labels form a row: each is placed at the right edge of the one before it
            // plus a relative gap, so these lines depend on running in this order.
            titleSubLabel.Location = new Point(titleLabel.Location.X + titleLabel.Width - getRelativeWidth(7), getRelativeHeight(22));
            addServerLabel.Location = new Point(getRelativeWidth(15), getRelativeHeight(8));
            settingsLabel.Location = new Point(addServerLabel.Location.X + addServerLabel.Width + getRelativeWidth(14), getRelativeHeight(8));
            communityLabel.Location = new Point(settingsLabel.Location.X + settingsLabel.Width + getRelativeWidth(17), getRelativeHeight(8));
            colonLabel.Location = new Point(supportLink.Location.X + supportLink.Width + getRelativeWidth(3), getRelativeHeight(4));
            feedbackLink.Location = new Point(colonLabel.Location.X + colonLabel.Width + getRelativeWidth(3), getRelativeHeight(4));

            currentPathPanel.Location = new Point(locationCaptionLabel.Location.X + locationCaptionLabel.Width + getRelativeWidth(2), getRelativeHeight(3));
            // Stretches the path panel from its left position to the right edge of
            // folderSizePanel.
            currentPathPanel.Width = folderSizePanel.Width - currentPathPanel.Location.X;

            /* Tag property used to check whether to create chart or not */
            fileChartViewer.Tag = true;
            // The click handlers cast these Tags to bool, so the Tags must be set before the
            // ClickHotSpot subscriptions below can fire.
            folderChartViewer.Tag = true;
            currentPathPanel.Tag = true; //location panel
            diskInfoPanel.Tag = true; //diskinfo panel

            try
            {
                CreatorClient.Encoding = Encoding.UTF8;
                // key and CName are used by InitializeCreatorObjects and PId by the image URL, so
                // they must be decrypted before OpManagerAd runs. The request runs on the UI
                // thread during load, and the rotator starts only after the lists are filled. Any
                // failure skips the rest of the banner setup, but loading continues.
                key = Decrypt(Id1);
                CName = Decrypt(Id2);
                PId = Decrypt(Id3);
                OpManagerAd();
                OpMAdRotatorthread = new Thread(OpManagerAdRotator);
                OpMAdRotatorthread.Start();
            }
            catch (Exception) { }
         
            threadFailEvent += new threadFail(FailEvent);
            fileChartViewer.ClickHotSpot += fileChartViewer_ClickHotSpot;
            folderChartViewer.ClickHotSpot += folderChartViewer_ClickHotSpot;

            string localHostName;
            connectionDetails localObj;

            /* To check whether a previously added server details exist	*/
            if (ReadFromFile())
            {
                // Saved servers branch: each saved entry is marked FROM_FILE true and AUTO_REFRESH
                // false before its connection threads are sent.
                refreshPictBox.Visible = true;
                reportPictBox.Visible = true;
                addServerNameLabel.Focus();
                addServerPanel.Visible = false;
                settingsPanel.Visible = false;
                serverLoadingPanel.BringToFront();
                serverNamesTree.Focus();
                /* if multiple servers are added */
                foreach (string serverNameWithDomain in connectionDetailsHash.Keys)
                {
                    ((connectionDetails)connectionDetailsHash[serverNameWithDomain]).FROM_FILE = true;
                    ((connectionDetails)connectionDetailsHash[serverNameWithDomain]).AUTO_REFRESH = false;

                    // call the function to send connections
                    sendConnectionThreads(serverNameWithDomain);
                }
            }
            else
            {
                localHostName = "localhost";
                refreshPictBox.Visible = true;
                reportPictBox.Visible = true;
                addServerNameLabel.Focus();
                addServerPanel.Visible = false;
                settingsPanel.Visible = false;
                serverNamesTree.Focus();
                // loadingFirst runs only when no server details exist yet. If details exist but
                // the tree is still empty, the loading panel is shown instead.
                if (connectionDetailsHash.Count == 0)
                {
                    loadingFirst();
                }
                else if (serverNamesTree.Nodes.Count == 0)
                {
                    serverLoadingPanel.BringToFront();
                }

                /* To remove localhost from hashtable	*/
                if (connectionDetailsHash.ContainsKey(localHostName))
                {
                    // Removing any old entry first matters because Hashtable.Add below throws
                    // ArgumentException on a duplicate key.
                    connectionDetailsHash[localHostName] = null;
                    connectionDetailsHash.Remove(localHostName);
                }

                //Creating connection details
                localObj = new connectionDetails();
                // Empty credentials and domain are used for the local machine; SELECTED_TAB starts
                // at 1 and FIRST_TIME at true.
                localObj.USERNAME = "";
                localObj.PASSWORD = "";
                localObj.DOMAIN = "";
                localObj.FAIL_COUNT = 0;
                localObj.SELECTED_TAB = 1;
                localObj.FIRST_TIME = true;

                //add 
                connectionDetailsHash.Add(localHostName, localObj);
                rightPanel.Show();
                navigationPanel.Show();
                serverListPanel.Show();
                ((connectionDetails)connectionDetailsHash[localHostName]).FROM_FILE = false;
                ((connectionDetails)connectionDetailsHash[localHostName]).AUTO_REFRESH = false;

                sendConnectionThreads(localHostName);
            }
            /*Following code is to Change Base Color*/
            headerPanel.BackColor = commonMethods.selectBaseColor(colorCode);
            themePanel.BackColor = commonMethods.selectBaseColor(colorCode);
            // The refresh timer starts last, after every server has been registered and its
            // connection threads have been sent.
            refreshTimer.Start();
        }

        /// <summary>
        /// Each call enables double buffering on one panel or tree. One failure stops the remaining
        /// calls and is reported through CustomMessage with this method's name.
        /// </summary>
        public void setDoubleBuffertoControls()
        {
            try
            {
                SetDoubleBuffered(mainPanel);
                SetDoubleBuffered(rightPanel);
                SetDoubleBuffered(serverNamesTree);
                SetDoubleBuffered(folderSizePanel);
                SetDoubleBuffered(folderChartPanel);
                SetDoubleBuffered(remoteDiskDetailsPanel);
                SetDoubleBuffered(hyperVPanel);
                SetDoubleBuffered(VMWarePanel);
                SetDoubleBuffered(serverListPanel);
            }
            catch(Exception err)
            {
                CustomMessage(err.Message+"\nException in setDoubleBuffertoControls");
            }
        }

        #region chart creation & handle events

        /// <summary>
        /// Shows labels already built by initialiseDriveLabels, which traverseFolder calls first.
        /// The old controls are disposed while iterating over an ArrayList copy, because disposing
        /// a child removes it from circlesPanel.Controls and would change the collection during
        /// enumeration.
        /// </summary>
        public void populateDriveLabels(diskInfoDataClass diskDataObj)
        {
            foreach (Control curLabel in new ArrayList(circlesPanel.Controls))
                curLabel.Dispose();

            circlesPanel.Controls.Clear();
            foreach (circleLabel curLabel in diskDataObj.DISK_CIRCLELABELS)
                circlesPanel.Controls.Add(curLabel);
            circlesPanel.Refresh();
            diskInfoPanel.Refresh();
        }

        /* To create labels at drive information panel */
        public void initialiseDriveLabels(diskInfoDataClass diskDataObj)
        {
            // Builds one square circleLabel per drive name, with sides equal to
            // circlesPanel.Width, stacked from the top with a relative gap of 10. The panel height
            // starts at 40 relative units and grows by 60 for each drive after the first; 3 drives
            // give 40 + 120 = 160.
            int startY;
            int i;
            circleLabel mcLbl;

            foreach (Control curLabel in diskDataObj.DISK_CIRCLELABELS)
                curLabel.Dispose();

            diskDataObj.DISK_CIRCLELABELS.Clear();
            circlesPanel.Height = getRelativeHeight(40);

            i = 0;
            if (diskDataObj.DISK_COUNT != 0)
            {
                startY = 0;
                foreach (string diskName in diskDataObj.DISK_DRIVENAMES)
                {
                    if (i != 0)
                        circlesPanel.Height += getRelativeHeight(60);

                    mcLbl = new circleLabel();
                    mcLbl.Text = diskName;
                    mcLbl.Size = new Size(circlesPanel.Width, circlesPanel.Width);
                    mcLbl.Location = new Point(0, startY);
                    // The Tag is the first entry of that drive's details array, converted with
                    // Convert.ToInt16.
                    mcLbl.Tag = Convert.ToInt16(((string[])diskDataObj.DISK_DRIVEDETAILS[diskName])[0]);
                    mcLbl.Cursor = Cursors.Hand;
                    mcLbl.Click += new EventHandler(this.diskNameLabel_Click);
                    diskDataObj.DISK_CIRCLELABELS.Add(mcLbl);

                    i++;
                    startY += mcLbl.Height + getRelativeHeight(10);
                }
            }
        }

        /* To handle click events in file distribution chart */
        private void fileChartViewer_ClickHotSpot(Object sender, WinHotSpotEventArgs e)
        {
            // Acts only when a folder worker has been created and has finished, a server is
            // selected, the chart's Tag is true, and the current path has cached folder data.
            if (localFolderFileInfoThread != null && (serverNamesTree.SelectedNode != null) && !localFolderFileInfoThread.IsAlive && (bool)(fileChartViewer.Tag) && ((diskInfoClass)diskInfoObjHash[serverNamesTree.SelectedNode.Tag.ToString()]).STOREDFOLDERDATA.ContainsKey(((diskInfoClass)diskInfoObjHash[serverNamesTree.SelectedNode.Tag.ToString()]).DISKDATAOBJ.CURRENTPATH))
            {
                string labelName = "";
                // 101 is the value kept when the hotspot has no "sector" attribute; in that case
                // the title text is passed as the label instead.
                int sectorNumber = 101;

                if (e.AttrValues.ContainsKey("sector"))
                    sectorNumber = Convert.ToInt16(e.AttrValues["sector"]);
                else
                    labelName = e.AttrValues["title"].ToString();

                // The scroll position is saved before the chart is redrawn.
                folderScrollPos = FolderChartScrollPanel.VerticalScroll.Value;

                // Clicking the sector stored in explodedFileSector redraws with the reset
                // arguments "" and 100. Any other click passes the clicked sector and label. Both
                // calls pass false as the last argument, while the folder chart handler passes
                // true.
                if (sectorNumber == explodedFileSector)
                    populateFolderChartMethod(((diskInfoClass)diskInfoObjHash[serverNamesTree.SelectedNode.Tag.ToString()]).STOREDFOLDERDATA[((diskInfoClass)diskInfoObjHash[serverNamesTree.SelectedNode.Tag.ToString()]).DISKDATAOBJ.CURRENTPATH], "", 100, false);
                else
                    populateFolderChartMethod(((diskInfoClass)diskInfoObjHash[serverNamesTree.SelectedNode.Tag.ToString()]).STOREDFOLDERDATA[((diskInfoClass)diskInfoObjHash[serverNamesTree.SelectedNode.Tag.ToString()]).DISKDATAOBJ.CURRENTPATH], labelName, sectorNumber, false);
                return;
            }
        }

        /* To handle folder chart click event */
        private void folderChartViewer_ClickHotSpot(Object sender, WinHotSpotEventArgs e)
        {
            if (localFolderFileInfoThread != null && (serverNamesTree.SelectedNode != null) && !localFolderFileInfoThread.IsAlive && (bool)(folderChartViewer.Tag) && ((diskInfoClass)diskInfoObjHash[serverNamesTree.SelectedNode.Tag.ToString()]).STOREDFOLDERDATA.ContainsKey(((diskInfoClass)diskInfoObjHash[serverNamesTree.SelectedNode.Tag.ToString()]).DISKDATAOBJ.CURRENTPATH))
            {
                folderScrollPos = 0;    //Back scroll to Zero position.
                // The chart is disabled while the click is handled and enabled again at the end of
                // the block, which blocks repeated clicks during navigation.
                folderChartViewer.Enabled = false;
                string labelName = "";
                Hashtable attrLine;

                attrLine = e.AttrValues;
                labelName = attrLine["title"].ToString();

                string folderName = "";
                if (attrLine.ContainsKey("sector"))
                {
                    // The sector number equal to FOLDERINFO_FOLDERCOUNT redraws the chart with the
                    // reset arguments instead of opening a folder.
                    if (Convert.ToInt16(attrLine["sector"]) != ((diskInfoClass)diskInfoObjHash[serverNamesTree.SelectedNode.Tag.ToString()]).STOREDFOLDERDATA[((diskInfoClass)diskInfoObjHash[serverNamesTree.SelectedNode.Tag.ToString()]).DISKDATAOBJ.CURRENTPATH].FOLDERINFO_FOLDERCOUNT)
                    {
                        string[] indSplit = labelName.Split('(');
                        // The folder name is the title up to two characters before its last "("
                        // part. For "Windows (12.5 GB)" the last part "12.5 GB)" starts at index
                        // 9, so Substring(0, 7) gives "Windows".
                        folderName = labelName.Substring(0, labelName.IndexOf(indSplit[indSplit.Length - 1]) - 2);
                    }
                    else
                    {
                        populateFolderChartMethod(((diskInfoClass)diskInfoObjHash[serverNamesTree.SelectedNode.Tag.ToString()]).STOREDFOLDERDATA[((diskInfoClass)diskInfoObjHash[serverNamesTree.SelectedNode.Tag.ToString()]).DISKDATAOBJ.CURRENTPATH], "", 100, true);
                    }
                }
                else
                {
                    string[] indSplit = labelName.Split('(');
                    folderName = labelName.Substring(0, labelName.IndexOf(indSplit[indSplit.Length - 1]) - 2);
                    // The "Other Folders & Files" entry is not a real folder, so the name is
                    // cleared and the chart is redrawn instead of navigating.
                    if (folderName.Equals("Other Folders & Files"))
                    {
                        folderName = "";
                        populateFolderChartMethod(((diskInfoClass)diskInfoObjHash[serverNamesTree.SelectedNode.Tag.ToString()]).STOREDFOLDERDATA[((diskInfoClass)diskInfoObjHash[serverNamesTree.SelectedNode.Tag.ToString()]).DISKDATAOBJ.CURRENTPATH], "", 100, true);
                    }
                }
                if (folderName != "")
                {
                    // Any running folder worker is interrupted and aborted before traverseFolder
                    // may start a new one.
                    if (localFolderFileInfoThread != null && localFolderFileInfoThread.IsAlive)
                    {
                        try
                        {
                            localFolderFileInfoThread.Interrupt();
                            localFolderFileInfoThread.Abort();
                        }
                        catch (ThreadInterruptedException)
                        {
                            localFolderFileInfoThread.Abort();
                        }
                    }
                    traverseFolder(folderName);
                }
                folderChartViewer.Enabled = true;
            }
        }

        /* To navigate to exploring folder 
		*/
        private void traverseFolder(string folder)
        {
            if (serverNamesTree.SelectedNode != null)
            {
                // Appends the folder and a backslash to CURRENTPATH, so "C:\" plus "Users" becomes
                // "C:\Users\". The path is changed before the cache lookup and stays changed
                // whichever branch runs. All exceptions here are swallowed.
                string serverNameWithDomain = serverNamesTree.SelectedNode.Tag.ToString();
                try
                {
                        diskInfoDataClass diskDataObj = ((diskInfoClass)diskInfoObjHash[serverNameWithDomain]).DISKDATAOBJ;
                        diskDataObj.CURRENTPATH = diskDataObj.CURRENTPATH + folder + "\\";

                        if (((diskInfoClass)diskInfoObjHash[serverNameWithDomain]).STOREDFOLDERDATA.ContainsKey(((diskInfoClass)diskInfoObjHash[serverNameWithDomain]).DISKDATAOBJ.CURRENTPATH))
                        {
                            FolderChartDataClass storedFolderTempObj = ((diskInfoClass)diskInfoObjHash[serverNameWithDomain]).STOREDFOLDERDATA[((diskInfoClass)diskInfoObjHash[serverNameWithDomain]).DISKDATAOBJ.CURRENTPATH];

                            // Cached path: the path label, the drive labels, the chart and the
                            // selected drive label are redrawn from stored data, and the result of
                            // Clone is then stored back under the same key.
                            customPath(((diskInfoClass)diskInfoObjHash[serverNameWithDomain]).DISKDATAOBJ.CURRENTPATH, serverNameWithDomain);
                            initialiseDriveLabels(((diskInfoClass)diskInfoObjHash[serverNameWithDomain]).DISKDATAOBJ);
                            populateDriveLabels(((diskInfoClass)diskInfoObjHash[serverNameWithDomain]).DISKDATAOBJ);

                            populateFolderChartMethod(storedFolderTempObj, "", 100, false);
                            selectLabel(((diskInfoClass)diskInfoObjHash[serverNameWithDomain]).DISKDATAOBJ);

                            ((diskInfoClass)diskInfoObjHash[serverNameWithDomain]).STOREDFOLDERDATA[((diskInfoClass)diskInfoObjHash[serverNamesTree.SelectedNode.Tag.ToString()]).DISKDATAOBJ.CURRENTPATH] = (FolderChartDataClass)(storedFolderTempObj.Clone());
                        }
                        else
                        {
                            ((connectionDetails)connectionDetailsHash[serverNameWithDomain]).REFRESH = false;

                            // The lambda captures the local server name, so the worker loads data
                            // for the server selected at click time even if the tree selection
                            // changes later.
                            localFolderFileInfoThread = new Thread(() => getLocalFolderInfo(serverNameWithDomain));
                            localFolderFileInfoThread.Name = "FolderInfoThread";
                            localFolderFileInfoThread.Start();
                        }
                    
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion
    }
}
