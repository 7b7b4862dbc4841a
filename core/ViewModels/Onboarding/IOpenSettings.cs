namespace DeepL.ViewModels.Onboarding
{
    /// <summary>
    /// The host implements this to show its settings.
    /// </summary>
    public interface IOpenSettings
    {
        void OpenSettings();
    }
}
