using System;
using System.Diagnostics;
using System.Reactive.Disposables;
using DeepL.Utilities.Extensions;
using Reactive.Bindings;

namespace DeepL.ViewModels.Onboarding
{
    /// <summary>
    /// This is made for one onboarding window and disposed when that window closes.
    /// </summary>
    public class OnboardingViewModel : IDisposable
    {
        private readonly CompositeDisposable disposables = new CompositeDisposable();

        public OnboardingPage StartPage { get; }
        public ReactiveCommand VisitPrivacyPolicyCommand { get; }
        public ReactiveCommand OpenSettingsCommand { get; }
        public ShortcutSettingsViewModel ShortcutSettingsViewModel { get; }

        public OnboardingViewModel(OnboardingPage startPage, Uri privacyPolicyAddress, IOpenSettings openSettings,
            ShortcutSettingsViewModel shortcutSettingsViewModel)
        {
            StartPage = startPage;
            ShortcutSettingsViewModel = shortcutSettingsViewModel;

            // The default browser opens the address, as the shell opens any address it is given.
            VisitPrivacyPolicyCommand = new ReactiveCommand().WithSubscribe(() =>
                Process.Start(new ProcessStartInfo(privacyPolicyAddress.AbsoluteUri) { UseShellExecute = true }));
            VisitPrivacyPolicyCommand.DisposeLaterBy(disposables);
            OpenSettingsCommand = new ReactiveCommand().WithSubscribe(openSettings.OpenSettings);
            OpenSettingsCommand.DisposeLaterBy(disposables);
        }

        public void Dispose()
        {
            disposables.Dispose();
        }
    }
}
