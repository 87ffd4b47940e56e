// Stand-in for the Unity engine's effects, sound, camera and rendering components (UnityEngine): they
// keep their state and show or play nothing.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public int particleCount { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void Emit(int count)
        {
            particleCount += count;
        }
    }

    public class AudioClip : Object
    {
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name };
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }

        public bool loop { get; set; }

        public bool isPlaying { get; private set; }

        public void Play()
        {
            // isPlaying never turns false here, while Unity clears it when a clip that does not
            // loop ends.
            isPlaying = clip != null;
        }
    }

    public class Animator : Behaviour
    {
    }

    public class Camera : Behaviour
    {
    }

    public class Renderer : Component
    {
    }

    public class RectTransform : Transform
    {
    }
}
