/// <summary>
/// Pairs a mixer snapshot with a fade time. As a struct it is copied on assignment.
/// </summary>
public struct ReflectionSnapshot
{
    public UnityEngine.Audio.AudioMixerSnapshot mixerSnapshot;

    public float fadeTime;
}
