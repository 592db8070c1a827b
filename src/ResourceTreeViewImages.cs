namespace T28ConfigSoft
{
    /// <summary>
    /// Tree icon indices of the temperature shortcut and button nodes. The other nodes use literal
    /// indices: 0 the panel, 1 the status image, 3 the pages and 9 the labels.
    /// </summary>
    public enum ResourceTreeViewImages
    {
        TEMPSHORTCUT = 1,
        BUTTON = 10,
        UPBUTTON,
        DOWNBUTTON,
        RIGHTBUTTON,
        LEFTBUTTON,
        EXITBUTTON,
        NEXTBUTTON,
        PREVBUTTON,
        HOMEBUTTON,
        LASTBUTTON,
        BUTTON_9,
        BUTTON_10
    }
}
