/*
 * Routes display requests from the host to their observers: each Display method pushes a value
 * into its own subject, and the matching property hands that subject out. A subject keeps no
 * history, so a request raised before anyone subscribes is lost, and every subscriber receives it
 * synchronously on the raising thread.
 */
using System;
using System.Reactive;
using System.Reactive.Subjects;

namespace DeepL.ViewModels.Onboarding.Display
{
    /// <summary>
    /// The host raises each display request here, and the window managers observe them.
    /// </summary>
    public class DisplayOnboardingRequests : IObserveDisplayOnboardingRequest,
        IObserveDisplayOnboardingQuickyRequest, IObserveDisplayOnboardingDocTransRequest
    {
        /// <summary>
        /// Carries the page onboarding starts at; the other two subjects only signal that a request
        /// happened.
        /// </summary>
        private readonly Subject<OnboardingPage> onboardingRequests = new Subject<OnboardingPage>();
        private readonly Subject<Unit> quickyRequests = new Subject<Unit>();
        private readonly Subject<Unit> docTransRequests = new Subject<Unit>();

        public IObservable<OnboardingPage> ObserveDisplayOnboardingRequests => onboardingRequests;
        public IObservable<Unit> ObserveDisplayOnboardingQuickyRequests => quickyRequests;
        public IObservable<Unit> ObserveDisplayOnboardingDocTransPage => docTransRequests;

        public void DisplayOnboarding(OnboardingPage startPage)
        {
            onboardingRequests.OnNext(startPage);
        }

        public void DisplayOnboardingQuicky()
        {
            quickyRequests.OnNext(Unit.Default);
        }

        public void DisplayOnboardingDocTrans()
        {
            docTransRequests.OnNext(Unit.Default);
        }
    }
}
