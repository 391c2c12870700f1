namespace Rocket.Windows.Framework.Data
{
    /// <summary>
    /// Messages the managers and containers show after saving or deleting.
    /// </summary>
    public static class CoreMessages
    {
        public const string SaveDone = "The record is saved.";
        public const string SaveError = "The record could not be saved.";
        public const string DeleteDone = "The record is deleted.";
        public const string DeleteError = "The record could not be deleted.";
    }
}
