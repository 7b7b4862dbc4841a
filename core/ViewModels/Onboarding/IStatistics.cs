namespace DeepL.ViewModels.Onboarding
{
    /// <summary>
    /// The host implements this to send statistics to its statistics service.
    /// </summary>
    public interface IStatistics
    {
        void SendViewOpened(string viewName);
    }
}
