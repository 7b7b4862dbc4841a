namespace DeepL.Utilities.Native
{
    /// <summary>
    /// A key numbered as the Windows virtual-key codes. The onboarding shortcut page casts the
    /// virtual-key code of the pressed key straight into this type, so no member is named here.
    /// </summary>
    public enum Key
    {
    }
}
