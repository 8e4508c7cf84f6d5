/// <summary>
/// Channel codes in which None is -1, below Reserved at 0.
/// </summary>
public enum EmitterChannel : int
{
    None = -1,
    Reserved = 0,
    Any = 1,
}
