// Stand-in for the view model that the ResXToViewModelGenerator package makes from Texts.resx,
// which is not served on NuGet. It is compiled into the library, beside src/Texts.resx, and each
// text is read from those resources for the current UI culture.
using System.Globalization;
using System.Resources;

namespace MrMeeseeks.ResXToViewModelGenerator
{
    public interface ICurrentTextsViewModel
    {
        Texts CurrentTexts { get; }
    }

    public class CurrentTextsViewModel : ICurrentTextsViewModel
    {
        public Texts CurrentTexts { get; } = new Texts();
    }

    public class Texts
    {
        private static readonly ResourceManager resourceManager =
            new ResourceManager("DeepL.Views.Onboarding.Texts", typeof(Texts).Assembly);

        public string onboarding_accept_our_privacy_policy => Get(nameof(onboarding_accept_our_privacy_policy));
        public string onboarding_privacy_policy => Get(nameof(onboarding_privacy_policy));
        public string instant_viewer_onboarding_change_settings_description =>
            Get(nameof(instant_viewer_onboarding_change_settings_description));
        public string instant_viewer_onboarding_change_settings => Get(nameof(instant_viewer_onboarding_change_settings));
        public string onboarding_shortcut_change => Get(nameof(onboarding_shortcut_change));
        public string app_settings_lower_case => Get(nameof(app_settings_lower_case));
        public string app_settings => Get(nameof(app_settings));

        private static string Get(string key)
        {
            return resourceManager.GetString(key, CultureInfo.CurrentUICulture);
        }
    }
}
