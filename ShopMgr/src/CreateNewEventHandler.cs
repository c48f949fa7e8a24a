namespace ShopMgr
{
    /// <summary>
    /// Raised when the user asks an editor or popup to create a new record; a handler that does
    /// not create it sets CancelLargerProcess.
    /// </summary>
    public delegate void CreateNewEventHandler(object sender, Custom_Controls.CreateNewEventArgs e);
}
