namespace LifeMgrUtils
{
    /// <summary>
    /// How far setup has come; kept in AppSettings.SetupState between the setup programs.
    /// </summary>
    public enum SetupStates
    {
        Started,
        SetupFinishStarted,
        Finished
    }
}
