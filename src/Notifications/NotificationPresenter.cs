using System.Windows.Controls;

namespace DeepL.Views.Notifications
{
    /// <summary>
    /// This presents the host's notifications, the newest at the end, and drops the oldest ones
    /// beyond MaxVisibleNotificationsCount.
    /// </summary>
    public class NotificationPresenter : ItemsControl
    {
        public int MaxVisibleNotificationsCount { get; set; }

        public void Show(object notification)
        {
            Items.Add(notification);
            while (Items.Count > MaxVisibleNotificationsCount)
            {
                Items.RemoveAt(0);
            }
        }
    }
}
