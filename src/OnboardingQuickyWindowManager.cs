/*
 * Opens the onboarding quicky dialog whenever a display request is observed. The constructor does
 * all the wiring: a local factory builds the window from the given view model, a dialog helper
 * holds it, and a subscription forwards each request to that helper until the composite disposable
 * is disposed.
 */
using System;
using System.Windows;
using DeepL.ViewModels.Onboarding;
using DeepL.ViewModels.Onboarding.Display;
using DeepL.Views.Helper;
using DeepL.Utilities.Extensions;
using System.Reactive.Disposables;

namespace DeepL.Views.Onboarding
{
    public class OnboardingQuickyWindowManager
    {
        public OnboardingQuickyWindowManager(
            OnboardingQuickyViewModel viewModel,
            IObserveDisplayOnboardingQuickyRequest displayQuickyRequest,
            Func<OnboardingQuickyViewModel, OnboardingQuickyWindow> onboardingQuickyWindowFactory,
            CompositeDisposable compositeDisposable,
            ICurrentActiveWindow activeWindow)
        {
            Window CreateOnboardingQuickyWindow()
            {
                return onboardingQuickyWindowFactory.Invoke(viewModel);
            }

            // The parent window is read only once, here, so every later request uses whichever
            // window was active at construction.
            var dialogHelper = new DisplayDialogHelper(CreateOnboardingQuickyWindow)
            {
                ParentWindow = activeWindow.GetCurrentActiveWindow()
            };

            displayQuickyRequest.ObserveDisplayOnboardingQuickyRequests
                .Subscribe(_ =>
                {
                    dialogHelper.ShowDialog();
                })
                .DisposeLaterBy(compositeDisposable);
        }
    }
}
