/*
 * Tests the core onboarding classes without any window. A private Host records how often settings
 * were opened and which statistics were sent, and each test drives one class and then checks what
 * Host or that class holds.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Disposables;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Native;
using DeepL.ViewModels.Onboarding;
using DeepL.ViewModels.Onboarding.Display;
using Xunit;

namespace Tests.Onboarding.Core
{
    public class ViewModelTests
    {
        /// <summary>
        /// Host implements both host interfaces, so one instance can serve as both arguments of
        /// OnboardingQuickyViewModel.
        /// </summary>
        private class Host : IOpenSettings, IStatistics
        {
            public int SettingsOpened { get; private set; }
            public List<string> Statistics { get; } = new List<string>();

            public void OpenSettings()
            {
                SettingsOpened++;
            }

            public void SendViewOpened(string viewName)
            {
                Statistics.Add(viewName);
            }
        }

        [Fact]
        public void EachRequestReachesOnlyItsOwnObserver()
        {
            // Each stream gets one subscriber. Because subjects deliver synchronously, seen ends
            // up in raise order with exactly one entry per request, which shows that no request
            // reaches another stream.
            var requests = new DisplayOnboardingRequests();
            var seen = new List<string>();
            requests.ObserveDisplayOnboardingRequests.Subscribe(page => seen.Add(page.ToString()));
            requests.ObserveDisplayOnboardingQuickyRequests.Subscribe((Unit _) => seen.Add("quicky"));
            requests.ObserveDisplayOnboardingDocTransPage.Subscribe((Unit _) => seen.Add("docTrans"));

            requests.DisplayOnboarding(OnboardingPage.Shortcut);
            requests.DisplayOnboardingQuicky();
            requests.DisplayOnboardingDocTrans();

            Assert.Equal(new[] { "Shortcut", "quicky", "docTrans" }, seen);
        }

        [Fact]
        public void OnboardingViewModelKeepsItsPageAndReleasesItsCommandsOnDispose()
        {
            var host = new Host();
            var viewModel = new OnboardingViewModel(OnboardingPage.Features, new Uri("https://example.com/privacy"),
                host, new ShortcutSettingsViewModel());

            // The command runs once before disposal, so SettingsOpened must be exactly 1
            // afterwards.
            viewModel.OpenSettingsCommand.Execute();
            viewModel.Dispose();

            // A disposed ReactiveCommand throws on Execute, so this call never reaches Host and
            // the count stays at 1.
            Assert.Throws<ObjectDisposedException>(() => viewModel.OpenSettingsCommand.Execute());
            Assert.Equal(OnboardingPage.Features, viewModel.StartPage);
            Assert.Equal(1, host.SettingsOpened);
        }

        [Fact]
        public void QuickyAndDocTransSendTheirOwnViewNames()
        {
            var host = new Host();
            var quicky = new OnboardingQuickyViewModel(host, host);

            quicky.SendViewOpenedStatistic();
            new OnboardingDocTransViewModel(host).SendViewOpenedStatistic();
            quicky.OpenSettingsCommand.Execute();

            // Statistics holds the names in call order; executing the command adds no name and
            // only counts a settings open.
            Assert.Equal(new[] { "OnboardingQuicky", "OnboardingDocTrans" }, host.Statistics);
            Assert.Equal(1, host.SettingsOpened);
        }

        [Fact]
        public void ShortcutSettingsSwitchTheShortcutAndKeepTheCustomKey()
        {
            var settings = new ShortcutSettingsViewModel();
            Assert.Equal(GlobalShortcut.Default, settings.ActiveShortcut);

            // The key is set before the switches, so the final assertion shows that neither
            // activating nor deactivating resets CustomHotkey.
            settings.SetCustomHotkey((Key)0x4B);
            settings.ActivateCustomHotkey();
            Assert.Equal(GlobalShortcut.Custom, settings.ActiveShortcut);
            settings.Deactivate();
            Assert.Equal(GlobalShortcut.None, settings.ActiveShortcut);
            settings.ActivateDefault();

            Assert.Equal(GlobalShortcut.Default, settings.ActiveShortcut);
            Assert.Equal((Key)0x4B, settings.CustomHotkey);
        }

        [Fact]
        public void DisposeLaterByDisposesWithTheComposite()
        {
            var composite = new CompositeDisposable();
            var disposed = false;
            // Disposable.Create runs its action on disposal, so disposed becomes true only if the
            // composite disposes the item added to it.
            Disposable.Create(() => disposed = true).DisposeLaterBy(composite);

            composite.Dispose();

            Assert.True(disposed);
        }
    }
}
