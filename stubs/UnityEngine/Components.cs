// Stand-in for the Unity engine: camera, animator, audio.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public Rect rect = new Rect(0, 0, 1, 1);

        /// <summary>The first enabled camera on an active object.</summary>
        public static Camera main
        {
            // Takes the first enabled camera on an active object; Unity's Camera.main also
            // requires the MainCamera tag.
            get
            {
                foreach (GameObject go in Host.objects)
                    if (go.active)
                        foreach (Component c in go.components)
                            if (c is Camera cam && cam.enabled) return cam;
                return null;
            }
        }
    }

    public class Animator : Behaviour
    {
        readonly System.Collections.Generic.Dictionary<string, object> parameters = new System.Collections.Generic.Dictionary<string, object>();

        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out object v) && v is bool b && b;
        public void SetInteger(string name, int value) => parameters[name] = value;
        public int GetInteger(string name) => parameters.TryGetValue(name, out object v) && v is int i ? i : 0;
    }

    /// <summary>Playing prints "sound: NAME" with the clip's name.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;

        public void Play() => Host.Output.WriteLine("sound: " + clip?.name);
        public void PlayOneShot(AudioClip oneShot) => Host.Output.WriteLine("sound: " + oneShot?.name);
        /// <summary>
        /// Empty here; in Unity these three change the playback state.
        /// </summary>
        public void Pause() { }
        public void UnPause() { }
        public void Stop() { }
    }
}
