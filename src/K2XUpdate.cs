namespace keys2xinput_gui
{
    /// <summary>
    /// Checks for, downloads and installs program updates. (Placeholder until the update job is
    /// done.)
    /// </summary>
    public class K2XUpdate
    {
        public class UpdateResponseData
        {
            public string version = "";
        }

        public MainForm MForm;
        public string registry_UUID = "";
        public long registry_lastUpdateCheck = 0;
        public int registry_updateInterval = 24;
        public string registry_uinst_version = "";
        public UpdateResponseData updateResponseData = new UpdateResponseData();

        public void StartUpdateCheck() { }
        public void forced_UpdateCheck() { }
        public void CancelUpdateCheck() { }
        public void DownloadUpdateFile() { }
        public bool SignatureCheck() { return false; }
        public bool InstallUpdate() { return false; }
    }
}
