namespace keys2xinput_gui
{
    /// <summary>
    /// (Placeholder until its tab's job is done.)
    /// </summary>
    public class UCConfigOptions : UCBase
    {
    }
}
