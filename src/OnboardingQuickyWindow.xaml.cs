/*
 * Window that shows a help sentence with an inline settings link and reports that it was opened.
 * On each Loaded event it rebuilds the sentence from localized text, splitting at the first
 * placeholder and inserting a hyperlink. Clicking the link runs the view model's settings command
 * and also closes the window. Both event subscriptions are held in one CompositeDisposable. On
 * Unloaded that collection is disposed, which ends both subscriptions. Escape and the close button
 * also close the window.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.Onboarding;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.Views.Onboarding
{
    public partial class OnboardingQuickyWindow
    {
        private static readonly string textSeparator = "{0}";
        private readonly ICurrentTextsViewModel currentTextsViewModel;
        /// <summary>
        /// Owns the Loaded and Unloaded subscriptions. Once it is disposed, any later Loaded event
        /// neither rebuilds the text nor sends the statistic again.
        /// </summary>
        private readonly CompositeDisposable disposables = new CompositeDisposable();

        public OnboardingQuickyWindow(OnboardingQuickyViewModel viewModel, ICurrentTextsViewModel currentTextsViewModel)
        {
            this.currentTextsViewModel = currentTextsViewModel;
            InitializeComponent();
            DataContext = viewModel;
            
            Observable.FromEventPattern<RoutedEventArgs>(this, nameof(Loaded))
                .Subscribe(_ =>
                {
                    ChangeInSettingsTextBlock.Inlines.Clear();
                    ChangeInSettingsTextBlock.Inlines.AddRange(BuildChangeSettingsInfoText(viewModel.OpenSettingsCommand));
                    // The statistic is sent on every Loaded event, not in the constructor, and
                    // only while the subscription is still alive.
                    viewModel.SendViewOpenedStatistic();
                })
                .DisposeLaterBy(disposables);

            // Disposing the collection also disposes this subscription itself, so it ends both
            // handlers at once.
            Observable.FromEventPattern<RoutedEventArgs>(this, nameof(Unloaded))
                .Subscribe(_ => disposables.Dispose())
                .DisposeLaterBy(disposables);
        }

        private void CloseButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnboardingQuickyWindow_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Close();
            }
        }

        private IEnumerable<Inline> BuildChangeSettingsInfoText(ICommand openSettingsCommand)
        {
            string helpSentenceText = currentTextsViewModel.CurrentTexts.instant_viewer_onboarding_change_settings_description;

            var separatorIndex = helpSentenceText.IndexOf(textSeparator, StringComparison.Ordinal);

            if (separatorIndex >= 0)
            {
                // The `as` cast gives null when the resource is not a Style; the link then keeps
                // its default look.
                var linkStyle = FindResource("BlueHighlightHyperlinkWithoutUnderlineStyle") as Style;

                var settingsLink = new Hyperlink();
                settingsLink.Inlines.Add(currentTextsViewModel.CurrentTexts.instant_viewer_onboarding_change_settings);
                settingsLink.Command = openSettingsCommand;
                // The link reuses the close handler, so following it runs the settings command and
                // also closes this window.
                settingsLink.Click += CloseButton_OnClick;
                if (linkStyle != null)
                {
                    settingsLink.Style = linkStyle;
                }

                var beforeLink = helpSentenceText.Substring(0, separatorIndex);
                // Example: for "Change this in {0}." the index is 15, so the text before is
                // "Change this in " and the text after, starting at 18, is ".".
                var afterLink = helpSentenceText.Substring(separatorIndex + textSeparator.Length);


                return new List<Inline>
                {
                    new Run(beforeLink),
                    settingsLink,
                    new Run(afterLink)
                };
            }

            // Unlike the pages, the fallback shows only the sentence and leaves out the link
            // label.
            return new List<Inline>
            {
                new Run(helpSentenceText)
            };
        }
    }
}
