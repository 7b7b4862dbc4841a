/*
 * Keeps the three onboarding pages it is given in read-only properties, which are set before the
 * markup is loaded, so they are ready for it when it is.
 */
using System.Windows.Controls;

namespace DeepL.Views.Onboarding
{
    public partial class OnboardingControl : UserControl
    {
        public OnboardingLoginPage OnboardingLoginPage { get; }
        public OnboardingFeaturesPage OnboardingFeaturesPage { get; }
        public OnboardingShortcutPage OnboardingShortcutPage { get; }

        public OnboardingControl(
            OnboardingLoginPage onboardingLoginPage,
            OnboardingFeaturesPage onboardingFeaturesPage,
            OnboardingShortcutPage onboardingShortcutPage)
        {
            OnboardingLoginPage = onboardingLoginPage;
            OnboardingFeaturesPage = onboardingFeaturesPage;
            OnboardingShortcutPage = onboardingShortcutPage;

            // The pages are assigned before this call, so the properties already hold them while
            // the markup is being built.
            InitializeComponent();
        }
    }
}
