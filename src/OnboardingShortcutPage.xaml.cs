/*
 * Onboarding page where the user picks the activation shortcut: the default, a custom key, or
 * none. On Loaded it takes the OnboardingViewModel from the parent's DataContext and keeps it in a
 * field, then builds a sentence with an inline settings link. Following that link runs the
 * settings command and closes the host window. The radio handlers and the key capture send their
 * choice to the view model's shortcut settings, and do nothing while no view model has been found.
 * To capture a custom key, the user clicks the key border to focus it and then presses a key. The
 * key is converted to a virtual-key code and stored, and afterwards focus is moved off the border.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using DeepL.ViewModels.Onboarding;
using MrMeeseeks.ResXToViewModelGenerator;
using NativeKey = DeepL.Utilities.Native.Key;

namespace DeepL.Views.Onboarding
{
    public partial class OnboardingShortcutPage
    {
        private static readonly string separator = "{0}";

        private readonly ICurrentTextsViewModel currentTextsViewModel;
        /// <summary>
        /// Set only on a successful Loaded lookup. A later load under a parent without this view
        /// model keeps the earlier one.
        /// </summary>
        private OnboardingViewModel viewModel;

        public OnboardingShortcutPage(ICurrentTextsViewModel currentTextsViewModel)
        {
            this.currentTextsViewModel = currentTextsViewModel;
            InitializeComponent();
            Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (Parent is FrameworkElement frameworkElement &&
                frameworkElement.DataContext is OnboardingViewModel vm)
            {
                viewModel = vm;
            }

            // Checks the field, not the lookup, so a view model kept from an earlier load still
            // rebuilds the text.
            if (viewModel != null)
            {
                ShortcutInSettingsTextBlock.Inlines.Clear();
                ShortcutInSettingsTextBlock.Inlines.AddRange(BuildSettingsTextInlines(viewModel.OpenSettingsCommand));
            }
        }

        private IEnumerable<Inline> BuildSettingsTextInlines(ICommand settingsCommand)
        {
            string changeInSettingsText = currentTextsViewModel.CurrentTexts.onboarding_shortcut_change;

            var separatorIndex = changeInSettingsText.IndexOf(separator, StringComparison.Ordinal);

            if (separatorIndex >= 0)
            {
                var linkInline = new Hyperlink { Command = settingsCommand };
                linkInline.Inlines.Add(
                    currentTextsViewModel.CurrentTexts.app_settings_lower_case);
                // The cast result is assigned directly, so a resource that is not a Style leaves
                // the link without a style.
                linkInline.Style = FindResource("BlueHighlightHyperlinkWithoutUnderlineStyle") as Style;

                // Runs besides the link's command, so choosing settings also closes the host
                // window.
                linkInline.Click += (_, __) => { CloseWindow(); };

                var before = changeInSettingsText.Substring(0, separatorIndex);
                var after = changeInSettingsText.Substring(separatorIndex + separator.Length);
                return new List<Inline> { new Run(before), linkInline, new Run(after) };
            }

            // Without a placeholder, the capitalized label is appended after a space as plain
            // text, with no link.
            return new List<Inline>
            {
                new Run(changeInSettingsText + " " + currentTextsViewModel.CurrentTexts.app_settings)
            };
        }

        private void CloseButton_OnClick(object sender, RoutedEventArgs e)
        {
            CloseWindow();
        }

        private void CloseWindow()
        {
            Window.GetWindow(this)?.Close();
        }

        private void ShortcutDefault_OnChecked(object sender, RoutedEventArgs e)
        {
            viewModel?.ShortcutSettingsViewModel.ActivateDefault();
        }

        private void ShortcutCustom_OnChecked(object sender, RoutedEventArgs e)
        {
            viewModel?.ShortcutSettingsViewModel.ActivateCustomHotkey();
        }

        private void ShortcutDeactivated_OnChecked(object sender, RoutedEventArgs e)
        {
            viewModel?.ShortcutSettingsViewModel.Deactivate();
        }

        private void ShortcutKeyBorder_OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            //If a mouse button is pressed down above ShortcutKeyBorder, the border becomes focused.
            Keyboard.Focus(ShortcutKeyBorder);
        }

        private void ShortcutKeyBorder_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Preview events reach this page before the focused border's own handlers. Focus is
            // still cleared when there is no view model, although nothing is stored then.
            SetKeyIfValid(e, key => viewModel?.ShortcutSettingsViewModel.SetCustomHotkey(key));
        }

        private void SetKeyIfValid(KeyEventArgs e, Action<NativeKey> applyAction)
        {
            // Setting Handled on the preview event stops the matching KeyDown from being raised.
            // Escape therefore cancels the capture here and does not reach the window's Escape
            // handler, which would close it.
            if (e.Key == Key.Escape)
            {
                //When Escape is pressed then do nothing additionally.
                e.Handled = true;
                ClearFocus();
                return;
            }

            // A key with no virtual-key code maps to 0. It is ignored, the event stays unhandled,
            // and the border keeps focus so that another key can be tried.
            int vk = KeyInterop.VirtualKeyFromKey(e.Key);
            if (vk != 0)
            {
                applyAction((NativeKey)vk);
                ClearFocus();
            }
        }

        private void ClearFocus()
        {
            // Focus is moved to the close button first so that the border no longer holds logical
            // focus. Keyboard focus is then cleared, and the border stops capturing keys.
            CloseButton.Focus();
            Keyboard.ClearFocus();
        }
    }
}
