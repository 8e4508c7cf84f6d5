public enum SoundFXNext : int
{
    /// <summary>
    /// Random is 0, so an unset value means random order.
    /// </summary>
    Random = 0,
    Sequential = 1,
}
