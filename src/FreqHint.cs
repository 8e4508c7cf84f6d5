/// <summary>
/// Frequency hint with None as 0, the default, then Wide and Narrow.
/// </summary>
public enum FreqHint : int
{
	None = 0,
	Wide = 1,
    Narrow = 2
}
