/*
 * Shows the onboarding window as a modal dialog owned by the window that was active when this
 * manager was built. Requests arrive through a subscription. One onboarding window exists at a
 * time: repeat requests reuse it, restore it if minimized, and only bring it to the front if it is
 * already visible. Showing waits until the parent has rendered its content: a request made earlier
 * sets wantToShow, and the parent's first ContentRendered after that shows the dialog. Nothing is
 * shown once the parent is closing or closed. When the onboarding window closes, the parent is
 * shown again and set to Normal unless it is closing, and the per-window handlers are removed, so
 * the next request builds a fresh window.
 */
using System;
using System.ComponentModel;
using System.Windows;
using DeepL.ViewModels.Onboarding;
using DeepL.ViewModels.Onboarding.Display;
using DeepL.Views.Helper;

namespace DeepL.Views.Onboarding
{
    public class OnboardingWindowManager : IDisposable
    {
        private readonly Func<OnboardingPage, OnboardingWindow> onboardingFactory;
        private readonly Window parentWindow;
        /// <summary>
        /// The current onboarding window, or null when none is open. Cleared in OnboardingClosed.
        /// </summary>
        private Window onboarding;
        private bool parentWindowIsClosing;
        private bool parentWindowIsClosed;
        /// <summary>
        /// Becomes true on the parent's first ContentRendered and never goes back to false. Later
        /// requests therefore show the dialog at once.
        /// </summary>
        private bool parentContentRendered;
        /// <summary>
        /// Set by every Display call and never cleared.
        /// </summary>
        private bool wantToShow;

        private readonly IDisposable disposable;

        public OnboardingWindowManager(
            Func<OnboardingPage, OnboardingWindow> onboardingFactory, 
            ICurrentActiveWindow currentActiveWindow,
            IObserveDisplayOnboardingRequest observeDisplayOnboardingRequest)
        {
            this.onboardingFactory = onboardingFactory;
            parentWindow = currentActiveWindow.GetCurrentActiveWindow();
            // Stays attached until a ContentRendered arrives after a request, and is then removed.
            parentWindow.ContentRendered += OnContentRendered;
            disposable = observeDisplayOnboardingRequest.ObserveDisplayOnboardingRequests.Subscribe(Display);
        }

        public void Display(OnboardingPage startPage)
        {
            // The start page counts only when a window is created. A request made while a window
            // exists keeps that window's page.
            if (onboarding == null)
            {
                onboarding = onboardingFactory(startPage);
                onboarding.Closed += OnboardingClosed;
                // These handlers are added once for each onboarding window and removed when it
                // closes.
                parentWindow.Closing += OnClosingParentWindow;
                parentWindow.Closed += OnClosedParentWindow;
            }

            if (onboarding.WindowState == WindowState.Minimized)
            {
                onboarding.WindowState = WindowState.Normal;
            }

            // Owner is set on every request, including for a window that is being reused.
            onboarding.Owner = parentWindow;
            wantToShow = true;
            // Before the parent has rendered, the request only records wantToShow, and
            // OnContentRendered shows the dialog later.
            if (parentContentRendered)
            {
                TryShowOnboardingDialog(onboarding);
            }
        }

        private void OnContentRendered(object sender, EventArgs e)
        {
            parentContentRendered = true;
            if (wantToShow)
            {
                // The handler unsubscribes before showing. ShowDialog blocks, and this rendering
                // handler should not fire again for later requests.
                parentWindow.ContentRendered -= OnContentRendered;
                TryShowOnboardingDialog(onboarding);
            }
        }

        private void TryShowOnboardingDialog(Window onboardingWindow)
        {
            if (onboardingWindow == null)
            {
                return;
            }

            // No dialog is opened for a parent that is closing or closed. In that case the window
            // stays created but hidden.
            if (parentWindowIsClosing || parentWindowIsClosed)
            {
                return;
            }

            // A window that is already shown is only brought to the front, as showing it modally
            // again would throw.
            if (onboardingWindow.IsVisible)
            {
                onboardingWindow.Activate();
                return;
            }

            // Modal: this call blocks until the onboarding window is closed.
            onboardingWindow.ShowDialog();
        }

        private void OnClosedParentWindow(object sender, EventArgs e)
        {
            parentWindowIsClosed = true;
            parentWindowIsClosing = false;
        }

        private void OnClosingParentWindow(object sender, CancelEventArgs e)
        {
            parentWindowIsClosing = true;
        }

        private void OnboardingClosed(object sender, EventArgs e)
        {
            // The parent is shown again only if it is not closing. Any state other than Normal,
            // including Maximized, is set back to Normal.
            if (!parentWindowIsClosing && !parentWindowIsClosed)
            {
                parentWindow.Show();
                if (parentWindow.WindowState != WindowState.Normal)
                {
                    parentWindow.WindowState = WindowState.Normal;
                }
            }

            if (onboarding != null)
            {
                onboarding.Closed -= OnboardingClosed;
                onboarding = null;
            }
            // These are the parent handlers added with this window in Display. Removing them keeps
            // the next window from subscribing them twice.
            parentWindow.Closing -= OnClosingParentWindow;
            parentWindow.Closed -= OnClosedParentWindow;
        }

        public void Dispose()
        {
            // Only the request subscription is ended here. The parent's event handlers and any
            // open onboarding window are left as they are.
            disposable.Dispose();
        }
    }
}
