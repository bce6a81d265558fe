namespace Common
{
    /// <summary>
    /// FadeIO State
    /// </summary>
    public enum eFadeID
    {
        /// <summary>
        /// Default value (0), so a newly created field starts here before any fade begins.
        /// </summary>
        FI_Init,

        /// <summary>
        /// Fade Out
        /// </summary>
        FI_FadeOut,
        /// <summary>
        /// Fade Out Complate
        /// </summary>
        FI_FadeOutComplate,

        /// <summary>
        /// Fade In
        /// </summary>
        FI_FadeIn,
        /// <summary>
        /// Fade In Complate
        /// </summary>
        FI_FadeInComplate,
    }
}
