/*
 * Main onboarding window. It shows the shared onboarding control, builds its view model for the
 * requested start page, and hosts a notification presenter limited to three visible notifications.
 * Once its content has rendered, it brings itself to the front and takes focus. Escape or the
 * close button closes the window, and closing it disposes the view model it created.
 */
using System;
using System.Windows;
using System.Windows.Input;
using DeepL.ViewModels.Onboarding;
using DeepL.ViewModels.Onboarding.Display;
using DeepL.Views.Notifications;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.Views.Onboarding
{
    public partial class OnboardingWindow
    {
        /// <summary>
        /// Public size constants; nothing in this file reads them.
        /// </summary>
        public const double WindowHeight = 509;
        public const double WindowWidth = 814;

        public OnboardingControl OnboardingControl { get; }
        public ICurrentTextsViewModel CurrentTextsViewModel { get; }

        public OnboardingWindow(OnboardingPage onboardingPage, OnboardingControl onboardingControl, 
            Func<OnboardingPage, OnboardingViewModel> onboardingViewModelFactory, 
            NotificationPresenter notificationPresenter, ICurrentTextsViewModel currentTextsViewModel)
        {
            OnboardingControl = onboardingControl;
            CurrentTextsViewModel = currentTextsViewModel;
            InitializeComponent();

            // The view model is made by the factory for this window's start page. This window owns
            // it and disposes it in Closed below.
            var onboardingViewModel = onboardingViewModelFactory(onboardingPage);
            DataContext = onboardingViewModel;

            notificationPresenter.MaxVisibleNotificationsCount = 3;
            NotificationPresenterPlaceholder.Content = notificationPresenter;

            // Moves focus to the last focusable element of the window before it is shown.
            MoveFocus(new TraversalRequest(FocusNavigationDirection.Last));
            
            KeyDown += OnKeyDown;
            

            ContentRendered += (_, __) =>
            {
                // Setting Topmost on and straight off raises the window above the others without
                // leaving it always on top. Activate and Focus then give it input focus.
                Topmost = true;
                Topmost = false;
                Activate();
                Focus();
            };

            Closed += (_, __) => onboardingViewModel.Dispose();
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Close();
            }
        }

        private void CloseButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
