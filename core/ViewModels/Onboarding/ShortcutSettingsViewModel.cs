using DeepL.Utilities.Native;

namespace DeepL.ViewModels.Onboarding
{
    public enum GlobalShortcut
    {
        Default,
        Custom,
        None
    }

    /// <summary>
    /// The shortcut settings shared by the host and onboarding. The host reads which shortcut is in
    /// force and the custom key to register its hotkey.
    /// </summary>
    public class ShortcutSettingsViewModel
    {
        public GlobalShortcut ActiveShortcut { get; private set; } = GlobalShortcut.Default;
        public Key CustomHotkey { get; private set; }

        public void ActivateDefault()
        {
            ActiveShortcut = GlobalShortcut.Default;
        }

        public void ActivateCustomHotkey()
        {
            ActiveShortcut = GlobalShortcut.Custom;
        }

        public void Deactivate()
        {
            ActiveShortcut = GlobalShortcut.None;
        }

        public void SetCustomHotkey(Key key)
        {
            CustomHotkey = key;
        }
    }
}
