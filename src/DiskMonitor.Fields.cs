using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace Disk_Monitor
{
    public partial class DiskMonitor
    {
        #region banner fields
        private threadFail threadFailHandlers;
        private string currentDate, criteria, Os_TimeZone, os_Country, region;
        private string creatorImage, showurl, hyperlink, firstpartImageUrl, secondpartImageUrl, imageurl;
        private string Exclude_RG_List, Include_RG_List, key, CName, PId;
        private string Id1 = "<APP_AUTH_TOKEN>";
        private string Id2 = "<APP_OWNER_NAME>";
        private string Id3 = "<APP_PRIVATE_ID>";
        private NameValueCollection requestParameters;
        private byte[] response;
        private JObject joResponse;
        private JArray Adarray;
        private int Product_TotalAds, AdInterval, imageNameStart, Ad_Index, threadInterval;
        private bool Country_present;
        private string[] Region_Array;
        private List<string> OpmAdUrlList, urlList;
        private List<int> AdintervalList;
        private Thread OpMAdRotatorthread;
        #endregion

        #region layout and state fields
        /* The client size the layout was designed for */
        private const int designedWidth = 1000, designedHeight = 700;
        private int formWidth, formHeight, folderScrollPos, colorCode = 0;
        private Thread localFolderFileInfoThread;
        #endregion

        // The encoded values of Id1-Id3 are not part of this source, so they are passed on unchanged.
        private string Decrypt(string encoded)
        {
            return encoded;
        }

        /* A width of the designed layout, scaled to the form's width */
        private int getRelativeWidth(int width)
        {
            return width * formWidth / designedWidth;
        }

        /* A height of the designed layout, scaled to the form's height */
        private int getRelativeHeight(int height)
        {
            return height * formHeight / designedHeight;
        }

        public static void SetDoubleBuffered(Control control)
        {
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(control, true, null);
        }

        /* The banner rotator waits for up to a day; interrupting it ends its loop, so the program can end */
        private void DiskMonitor_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (OpMAdRotatorthread != null)
                OpMAdRotatorthread.Interrupt();
        }
    }
}
