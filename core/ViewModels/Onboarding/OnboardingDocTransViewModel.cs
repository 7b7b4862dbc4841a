/*
 * Reports the fixed view name OnboardingDocTrans to the host's IStatistics when the document
 * translation view opens.
 */
namespace DeepL.ViewModels.Onboarding
{
    public class OnboardingDocTransViewModel
    {
        private readonly IStatistics statistics;

        public OnboardingDocTransViewModel(IStatistics statistics)
        {
            this.statistics = statistics;
        }

        public void SendViewOpenedStatistic()
        {
            statistics.SendViewOpened("OnboardingDocTrans");
        }
    }
}
