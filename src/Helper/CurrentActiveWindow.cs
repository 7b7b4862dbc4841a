using System.Linq;
using System.Windows;

namespace DeepL.Views.Helper
{
    public class CurrentActiveWindow : ICurrentActiveWindow
    {
        /// <summary>
        /// The application's active window, else its main window, which may not have rendered or
        /// been activated yet.
        /// </summary>
        public Window GetCurrentActiveWindow()
        {
            return Application.Current.Windows.OfType<Window>().FirstOrDefault(window => window.IsActive)
                ?? Application.Current.MainWindow;
        }
    }
}
