public enum SoundPriority : int
{
    /// <summary>
    /// Signed around Default 0, so priorities compare from -2 up to 2.
    /// </summary>
    VeryLow = -2,
    Low = -1,
    Default = 0,
    High = 1,
    VeryHigh = 2,
}
