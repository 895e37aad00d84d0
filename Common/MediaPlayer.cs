using System.Media;

namespace Common
{
    /// <summary>
    /// Plays a sound file (the alarm sound) until stopped.
    /// </summary>
    public class MediaPlayer
    {
        private readonly SoundPlayer _player = new SoundPlayer();

        public string sFileName;

        public void Play()
        {
            _player.SoundLocation = sFileName;
            _player.Play();
        }

        public void Stop()
        {
            _player.Stop();
        }
    }
}
