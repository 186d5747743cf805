// Stand-in for the Unity engine, which can't run here: the built-in components the scripts use,
// with no sound device, camera or renderer behind them.
namespace UnityEngine
{
    public enum RigidbodyConstraints
    {
        FreezeRotation = 112,
    }

    /// <summary>Engine.Physics moves its object by velocity every frame.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public RigidbodyConstraints constraints;
    }

    public class Collision
    {
        /// <summary>The other object of the contact.</summary>
        public GameObject gameObject;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public bool mute;

        /// <summary>Plays nothing: there is no sound device.</summary>
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
        }
    }

    public class Camera : Component
    {
    }

    public class CharacterController : Component
    {
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Button : Component
    {
        public bool interactable = true;
    }
}

// Imported by the scripts, which call nothing in them.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
    }
}
