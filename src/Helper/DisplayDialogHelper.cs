using System;
using System.Windows;

namespace DeepL.Views.Helper
{
    public class DisplayDialogHelper
    {
        private readonly Func<Window> windowFactory;

        public Window ParentWindow { get; set; }

        public DisplayDialogHelper(Func<Window> windowFactory)
        {
            this.windowFactory = windowFactory;
        }

        /// <summary>
        /// Each call builds a new window and shows it modally over the parent window, if one is set.
        /// </summary>
        public void ShowDialog()
        {
            var window = windowFactory();
            if (ParentWindow != null)
            {
                window.Owner = ParentWindow;
            }

            window.ShowDialog();
        }
    }
}
