// Stand-in for the host's statistics service, a server that can't be had here. It is compiled into
// the example host and writes each statistic as a line to standard output.
using System;
using DeepL.ViewModels.Onboarding;

namespace DeepL.Stubs
{
    public class ConsoleStatistics : IStatistics
    {
        public void SendViewOpened(string viewName)
        {
            Console.WriteLine("view opened: " + viewName);
        }
    }
}
