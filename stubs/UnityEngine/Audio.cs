// Stand-ins for UnityEngine.AudioClip, AudioSource and AudioListener. There is no audio device:
// Play prints "♪ <object name>" unless the listener is muted, and nothing is ever still playing.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;

        public bool isPlaying
        {
            get { return false; }
        }

        public void Play()
        {
            if (AudioListener.volume > 0f)
            {
                Engine.Print("♪ " + name);
            }
        }

        public void Stop()
        {
        }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
    }
}
