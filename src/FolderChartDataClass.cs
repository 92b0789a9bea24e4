using System;
using System.Collections.Generic;

namespace Disk_Monitor
{
    /* The sub-folders and files of one scanned folder, with their sizes in bytes */
    class FolderChartDataClass : ICloneable
    {
        public Dictionary<string, long> FOLDERINFO_FOLDERS { get; set; } = new Dictionary<string, long>();
        public Dictionary<string, long> FOLDERINFO_FILES { get; set; } = new Dictionary<string, long>();
        /* How many of the largest folders get a sector of their own */
        public int FOLDERINFO_FOLDERCOUNT { get; set; }

        public object Clone()
        {
            FolderChartDataClass copy = new FolderChartDataClass();
            copy.FOLDERINFO_FOLDERS = new Dictionary<string, long>(FOLDERINFO_FOLDERS);
            copy.FOLDERINFO_FILES = new Dictionary<string, long>(FOLDERINFO_FILES);
            copy.FOLDERINFO_FOLDERCOUNT = FOLDERINFO_FOLDERCOUNT;
            return copy;
        }
    }
}
