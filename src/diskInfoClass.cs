using System.Collections;
using System.Collections.Generic;

namespace Disk_Monitor
{
    /* The drives of one server */
    public class diskInfoDataClass
    {
        public List<circleLabel> DISK_CIRCLELABELS { get; set; } = new List<circleLabel>();
        public int DISK_COUNT { get; set; }
        public List<string> DISK_DRIVENAMES { get; set; } = new List<string>();
        /* drive name to { index, total size, free space } */
        public Hashtable DISK_DRIVEDETAILS { get; set; } = new Hashtable();
        public string CURRENTPATH { get; set; } = "";
    }

    /* A server's drives and the folder charts scanned so far, by path */
    class diskInfoClass
    {
        public diskInfoDataClass DISKDATAOBJ { get; set; } = new diskInfoDataClass();
        public Dictionary<string, FolderChartDataClass> STOREDFOLDERDATA { get; set; } = new Dictionary<string, FolderChartDataClass>();
    }
}
