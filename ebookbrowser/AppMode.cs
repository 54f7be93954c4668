namespace mpCommon
{
    /// <summary>
    /// How the main window holds its document windows: as separate windows, as MDI children, or
    /// as tabs.
    /// </summary>
    public enum AppMode { Windows, MdiWindows, Tabs }
}
