/*
 * Window that takes a view model as its DataContext, reports once per instance that the view was
 * opened, and closes itself when its close button is clicked or Escape is pressed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DeepL.ViewModels.Onboarding;

namespace DeepL.Views.Onboarding
{
    public partial class OnboardingDocTransWindow : Window
    {
        public OnboardingDocTransWindow(OnboardingDocTransViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            // This runs after the DataContext is set, once for each window instance.
            viewModel.SendViewOpenedStatistic();
        }

        private void CloseButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnboardingDocTransWindow_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Close();
            }
        }
    }
}
