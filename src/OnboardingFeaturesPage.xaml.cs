/*
 * Page that offers the current localized texts to its markup and closes its host window when its
 * close control is clicked.
 */
using System.Windows;
using System.Windows.Controls;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.Views.Onboarding
{
    public partial class OnboardingFeaturesPage
    {
        public ICurrentTextsViewModel CurrentTextsViewModel { get; }

        public OnboardingFeaturesPage(ICurrentTextsViewModel currentTextsViewModel)
        {
            CurrentTextsViewModel = currentTextsViewModel;
            InitializeComponent();
        }

        private void Close_OnClick(object sender, RoutedEventArgs e)
        {
            // GetWindow gives null when the page is not hosted in a window, and then the click
            // does nothing.
            Window.GetWindow(this)?.Close();
        }
    }
}
