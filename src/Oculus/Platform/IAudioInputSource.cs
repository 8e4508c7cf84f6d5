/*
 * Two audio contracts: a VoIP source filling float PCM buffers, and a microphone returning float
 * samples per Update.
 */
namespace Oculus.Platform
{
  public interface IVoipPCMSource
  {
    int GetPCM(float[] dest, int length);

    void SetSenderID(ulong senderID);

    void Update();

    int PeekSizeElements();
  }

  public interface IMicrophone
  {
    void Start();

    void Stop();

    float[] Update();
  }
}
