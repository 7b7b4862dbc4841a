/*
 * Lets a manager observe document translation display requests on their own.
 */
using System;
using System.Reactive;

namespace DeepL.ViewModels.Onboarding.Display
{
    public interface IObserveDisplayOnboardingDocTransRequest
    {
        IObservable<Unit> ObserveDisplayOnboardingDocTransPage { get; }
    }
}
