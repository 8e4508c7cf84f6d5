/// <summary>
/// Fade direction; In is 0, so it is the default value.
/// </summary>
public enum Fade : int
{
    In = 0,
    Out = 1
}
