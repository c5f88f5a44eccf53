namespace keys2xinput_gui
{
    /// <summary>
    /// (Placeholder until the profile manager job is done.)
    /// </summary>
    public class UCManageProfiles : UCBase
    {
        public bool SetupImportProfile(string path) { return false; }
        public void SetupActivateSelected() { }
    }
}
