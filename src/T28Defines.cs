namespace T28ConfigSoft
{
    /// <summary>
    /// Values shared with the panel's own definitions.
    /// </summary>
    public class T28Defines
    {
        /// <summary>
        /// The id of a guibutton element: what the button does on the panel.
        /// </summary>
        public enum GUI_BUTTON_INDEX
        {
            B_PLUS,
            B_MINUS,
            B_NEXT_ZONE,
            B_PREVIOUS_ZONE,
            B_EXIT_PAGE,
            B_NEXT_PAGE,
            B_PREVIOUS_PAGE,
            B_HOME,
            B_RECALL,
            B_CLEAR,
            B_KEYPAD,
            B_TEMP_PAGE
        }
    }
}
