/*
 * Runs a WPF example host. Main builds the shared settings, statistics and shortcut objects, a
 * button for each display request, and the three window managers, then runs the application. The
 * buttons only raise requests on one DisplayOnboardingRequests object, and that same object goes
 * to every manager, so buttons and managers never reference each other. Cleanup happens after Run
 * returns: the composite is disposed first, then the two using declarations in reverse order,
 * docTransManager before onboardingManager.
 */
using System;
using System.Reactive.Disposables;
using System.Windows;
using System.Windows.Controls;
using DeepL.Stubs;
using DeepL.ViewModels.Onboarding;
using DeepL.ViewModels.Onboarding.Display;
using DeepL.Views.Helper;
using DeepL.Views.Notifications;
using DeepL.Views.Onboarding;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.Example
{
    /// <summary>
    /// The host's part: it builds the library's classes, the three managers over its main window,
    /// and a button for each display request.
    /// </summary>
    public static class Program
    {
        private class MessageBoxSettings : IOpenSettings
        {
            public void OpenSettings()
            {
                MessageBox.Show("The host's settings would open here.");
            }
        }

        /// <summary>
        /// WPF requires its UI thread to be a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            var application = new Application();
            var texts = new CurrentTextsViewModel();
            var requests = new DisplayOnboardingRequests();
            var settings = new MessageBoxSettings();
            var statistics = new ConsoleStatistics();
            var shortcutSettings = new ShortcutSettingsViewModel();
            var privacyPolicyAddress = new Uri("https://example.com/privacy");

            // Each call makes a new view model for the given page. All of them share the same
            // settings handler and the same ShortcutSettingsViewModel.
            Func<OnboardingPage, OnboardingViewModel> viewModelFactory = page =>
                new OnboardingViewModel(page, privacyPolicyAddress, settings, shortcutSettings);
            Func<OnboardingPage, OnboardingWindow> onboardingFactory = page => new OnboardingWindow(page,
                new OnboardingControl(new OnboardingLoginPage(texts), new OnboardingFeaturesPage(texts),
                    new OnboardingShortcutPage(texts)),
                viewModelFactory, new NotificationPresenter(), texts);

            var buttons = new StackPanel();
            void AddButton(string text, Action request)
            {
                var button = new Button { Content = text };
                button.Click += (_, __) => request();
                buttons.Children.Add(button);
            }

            // The foreach variable is new on each pass, so each button's lambda raises its own
            // page, in the order Login, Features, Shortcut.
            foreach (var page in Enum.GetValues<OnboardingPage>())
            {
                AddButton("Onboarding at " + page, () => requests.DisplayOnboarding(page));
            }
            AddButton("Quicky", requests.DisplayOnboardingQuicky);
            AddButton("Document translation", requests.DisplayOnboardingDocTrans);

            var mainWindow = new Window { Title = "Onboarding example", Content = buttons, Width = 300, Height = 200 };
            // This is set before any manager exists, so CurrentActiveWindow can fall back to it
            // when no window is active.
            application.MainWindow = mainWindow;

            var activeWindow = new CurrentActiveWindow();
            var disposables = new CompositeDisposable();
            using var onboardingManager = new OnboardingWindowManager(onboardingFactory, activeWindow, requests);
            // This manager is not kept in a variable; it receives the composite, which is disposed
            // only after Run returns.
            new OnboardingQuickyWindowManager(new OnboardingQuickyViewModel(settings, statistics), requests,
                viewModel => new OnboardingQuickyWindow(viewModel, texts), disposables, activeWindow);
            using var docTransManager = new OnboardingDocTransWindowManager(
                new OnboardingDocTransViewModel(statistics), requests, activeWindow);

            application.Run(mainWindow);
            disposables.Dispose();
        }
    }
}
