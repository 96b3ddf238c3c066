namespace MouseHookBase
{
    /// <summary>
    /// Mouse button the helper watches; None stops the helper.
    /// </summary>
    public enum MouseHookMode
    {
        None,
        Left,
        Middle
    }
}
