namespace T28ConfigSoft
{
    /// <summary>
    /// Tree icon indices of the button nodes. The other nodes use literal indices: 0 the panel,
    /// 1 the temperature shortcut and status image, 3 the pages, 9 the labels and 10 the buttons.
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
