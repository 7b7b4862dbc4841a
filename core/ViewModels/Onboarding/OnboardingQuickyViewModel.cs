/*
 * Backs the quicky view: its command passes each execution to the host's OpenSettings, and
 * SendViewOpenedStatistic reports the fixed name OnboardingQuicky.
 */
using Reactive.Bindings;

namespace DeepL.ViewModels.Onboarding
{
    public class OnboardingQuickyViewModel
    {
        private readonly IStatistics statistics;

        public ReactiveCommand OpenSettingsCommand { get; }

        public OnboardingQuickyViewModel(IOpenSettings openSettings, IStatistics statistics)
        {
            this.statistics = statistics;
            // WithSubscribe returns the command itself, so the stored command is already
            // subscribed.
            OpenSettingsCommand = new ReactiveCommand().WithSubscribe(openSettings.OpenSettings);
        }

        public void SendViewOpenedStatistic()
        {
            statistics.SendViewOpened("OnboardingQuicky");
        }
    }
}
