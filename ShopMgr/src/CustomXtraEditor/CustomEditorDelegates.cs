namespace CustomXtraEditor
{
    /// <summary>
    /// Raised when a custom popup closes; the args tell whether a selection was made.
    /// </summary>
    public delegate void CustomPopUpClosedEventHandler(object sender, CustomPopUpClosedArgs e);

    /// <summary>
    /// Raised before a chosen item is written to the editor; a handler may replace the item.
    /// </summary>
    public delegate void ValidatingSelectionEventHandler(object sender, ValidatingSelectionArgs e);
}
