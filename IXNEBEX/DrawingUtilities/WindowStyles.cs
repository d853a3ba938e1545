namespace IXNEBEX.DrawingUtilities
{
    /// <summary>
    /// Win32-Fensterstile (CreateParams.Style)
    /// </summary>
    internal enum WindowStyles : uint
    {
        /// <summary>
        /// Sets the high bit, which is why the enum is uint; as int it would be negative.
        /// </summary>
        WS_POPUP = 0x80000000
    }
}
