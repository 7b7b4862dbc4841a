/*
 * Lets a manager observe onboarding requests, each with its start page.
 */
using System;

namespace DeepL.ViewModels.Onboarding.Display
{
    public interface IObserveDisplayOnboardingRequest
    {
        IObservable<OnboardingPage> ObserveDisplayOnboardingRequests { get; }
    }
}
