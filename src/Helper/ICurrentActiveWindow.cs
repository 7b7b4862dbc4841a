/*
 * Returns the window an implementation picks; CurrentActiveWindow returns the active window, else
 * the main window.
 */
using System.Windows;

namespace DeepL.Views.Helper
{
    public interface ICurrentActiveWindow
    {
        Window GetCurrentActiveWindow();
    }
}
