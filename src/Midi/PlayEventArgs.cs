/*
 * Value struct that carries one play request: a key, duration, velocity and channel, set together
 * by its constructor.
 */
namespace Ralnetec.ZALBEVIO.Midi
{
  public struct PlayEventArgs
  {
    public int Key;
    public int Duration;
    public int Velocity;
    public int Channel;

    public PlayEventArgs(int key, int duration, int velocity, int channel)
    {
      this.Key = key;
      this.Duration = duration;
      this.Velocity = velocity;
      this.Channel = channel;
    }
  }
}
