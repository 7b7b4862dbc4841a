namespace DeepL.ViewModels.Onboarding
{
    /// <summary>
    /// The page that onboarding starts at, one for each page of the onboarding control.
    /// </summary>
    public enum OnboardingPage
    {
        Login,
        Features,
        Shortcut
    }
}
