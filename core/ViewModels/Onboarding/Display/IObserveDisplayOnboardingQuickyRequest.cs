/*
 * Lets a manager observe quicky display requests, each of which carries no data.
 */
using System;
using System.Reactive;

namespace DeepL.ViewModels.Onboarding.Display
{
    public interface IObserveDisplayOnboardingQuickyRequest
    {
        IObservable<Unit> ObserveDisplayOnboardingQuickyRequests { get; }
    }
}
