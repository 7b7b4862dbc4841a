/*
 * Builds the privacy-policy sentence of the onboarding login page once the page is loaded. The
 * command for the link comes from the OnboardingViewModel found as the DataContext of the page's
 * parent. The localized sentence is split at the first placeholder, and a hyperlink showing the
 * policy label is inserted there. If the parent carries no such view model, the text block keeps
 * the content from its markup.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using DeepL.ViewModels.Onboarding;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.Views.Onboarding
{
    public partial class OnboardingLoginPage
    {
        /// <summary>
        /// Literal marker searched for in the localized sentence. Only its first occurrence is
        /// replaced by the link; any later ones stay as plain text.
        /// </summary>
        private static readonly string privacyPolicySeparator = "{0}";

        private readonly ICurrentTextsViewModel currentTextsViewModel;

        public OnboardingLoginPage(ICurrentTextsViewModel currentTextsViewModel)
        {
            this.currentTextsViewModel = currentTextsViewModel;
            InitializeComponent();
            Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // The view model is read from the parent on every Loaded, so the inlines are rebuilt
            // each time the page is loaded again.
            if (Parent is FrameworkElement parent &&
                parent.DataContext is OnboardingViewModel viewModel)
            {
                // Clearing first stops a second load from appending a duplicate copy of the
                // sentence.
                PrivacyPolicyTextBlock.Inlines.Clear();
                PrivacyPolicyTextBlock.Inlines.AddRange(
                    BuildPrivacyPolicyTextInlines(viewModel.VisitPrivacyPolicyCommand));
            }
        }

        private IEnumerable<Inline> BuildPrivacyPolicyTextInlines(ICommand privacyPolicyCommand)
        {
            string privacyPolicyText = currentTextsViewModel.CurrentTexts.onboarding_accept_our_privacy_policy;

            // Ordinal search, so the culture cannot change the position that is found.
            var separatorIndex = privacyPolicyText.IndexOf(privacyPolicySeparator, StringComparison.Ordinal);

            if (separatorIndex >= 0)
            {
                var privacyPolicyLink = new Hyperlink { Command = privacyPolicyCommand };
                privacyPolicyLink.Inlines.Add(
                    currentTextsViewModel.CurrentTexts.onboarding_privacy_policy);

                var beforeLink = privacyPolicyText.Substring(0, separatorIndex);
                // Example: for "Accept our {0}." the index is 11, so the text before is "Accept
                // our " and the text after, starting at 11 + 3 = 14, is ".".
                var afterLink = privacyPolicyText.Substring(separatorIndex + privacyPolicySeparator.Length);

                return new List<Inline>
                {
                    new Run(beforeLink),
                    privacyPolicyLink,
                    new Run(afterLink)
                };
            }

            // With no placeholder, the label is appended after a space as plain text, and the
            // sentence gets no clickable link.
            return new List<Inline>
            {
                new Run(privacyPolicyText + " " + currentTextsViewModel.CurrentTexts.onboarding_privacy_policy)
            };
        }
    }
}
