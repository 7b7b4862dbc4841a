/*
 * Listens for requests to show the document-translation onboarding and opens it as a dialog each
 * time one arrives, until disposed.
 */
using System;
using DeepL.ViewModels.Onboarding;
using DeepL.ViewModels.Onboarding.Display;
using DeepL.Views.Helper;

namespace DeepL.Views.Onboarding
{
    public class OnboardingDocTransWindowManager : IDisposable
    {
        private readonly IDisposable subscription;

        public OnboardingDocTransWindowManager(
            OnboardingDocTransViewModel viewModel,
            IObserveDisplayOnboardingDocTransRequest displayOnboardingDocTrans,
            ICurrentActiveWindow activeWindow)
        {
            // The helper gets a factory rather than a ready window. The parent is the window that
            // is active when this manager is built, not when a request arrives.
            var dialogHelper = new DisplayDialogHelper(() => new OnboardingDocTransWindow(viewModel))
            {
                ParentWindow = activeWindow.GetCurrentActiveWindow()
            };

            // The request's value is ignored, and every notification shows the dialog. Dispose
            // ends this subscription, so later requests do nothing.
            subscription = displayOnboardingDocTrans.ObserveDisplayOnboardingDocTransPage.Subscribe(
                _ => dialogHelper.ShowDialog());
        }

        public void Dispose()
        {
            subscription.Dispose();
        }
    }
}
