namespace MouseHookBase
{
    /// <summary>
    /// Raised when the helper reports the press that opens the actionfield.
    /// </summary>
    /// <param name="sender">The MHookManagement that received it</param>
    public delegate void StartActionfieldDelegate(object sender);
}
