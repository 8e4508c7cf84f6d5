public enum PreloadSounds : int
{
    /// <summary>
    /// Default is 0, so an unset field means Default.
    /// </summary>
    Default = 0,

    Preload = 1,

    ManualPreload = 2
}
