namespace Disk_Monitor
{
    /* How to reach one server, and the state of its disk reads */
    class connectionDetails
    {
        public string USERNAME { get; set; }
        public string PASSWORD { get; set; }
        public string DOMAIN { get; set; }
        public int FAIL_COUNT { get; set; }
        public int SELECTED_TAB { get; set; }
        public bool FIRST_TIME { get; set; }
        public bool FROM_FILE { get; set; }
        public bool AUTO_REFRESH { get; set; }
        /* Off while a folder scan runs, so the refresh timer leaves the server alone */
        public bool REFRESH { get; set; } = true;
    }
}
