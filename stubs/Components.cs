// Stand-in of the Unity engine's audio, animation, camera, rendering and physics components: not a
// renderer or a physics engine. Sounds are logged; rigidbodies move by their velocity, with no gravity
// and no collisions.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AudioClip : Object { }

    public static class AudioListener
    {
        public static bool pause;
        public static float volume = 1;
    }

    public class AudioSource : Behaviour
    {
        public float pitch = 1;
        public void PlayOneShot(AudioClip clip) => Engine.Write("[engine] Sound " + clip.name);
        /// <summary>
        /// The volume scale is ignored in this stub, while Unity scales the clip's loudness by it.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale) => PlayOneShot(clip);
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Engine.Write("[engine] Sound " + clip.name);
    }

    public class AnimationClip : Object { }

    public enum WrapMode { Once, Loop }

    public sealed class AnimationState
    {
        public string name;
        public WrapMode wrapMode;
        public int layer;
        public float length;
        public bool enabled;
        internal AnimationState Copy() => (AnimationState)MemberwiseClone();
    }

    /// <summary>One state per clip name, made when the name is first used.</summary>
    public sealed class Animation : Behaviour, IEnumerable
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        /// <summary>
        /// An unknown name gets a new state in this stub, where Unity's indexer gives null.
        /// </summary>
        public AnimationState this[string name] =>
            states.TryGetValue(name, out var state) ? state : states[name] = new AnimationState { name = name };

        /// <summary>Plays the clip and stops the others on its layer.</summary>
        public bool Play(string animation)
        {
            var state = this[animation];
            foreach (var other in states.Values.Where(s => s.layer == state.layer)) other.enabled = false;
            return state.enabled = true;
        }

        /// <summary>
        /// The switch happens at once here, where Unity fades over a default of 0.3 seconds.
        /// </summary>
        public void CrossFade(string animation) => Play(animation);
        public void Stop(string name) => this[name].enabled = false;
        public bool IsPlaying(string name) => states.TryGetValue(name, out var state) && state.enabled;
        public IEnumerator GetEnumerator() => states.Values.GetEnumerator();

        internal override Component Copy()
        {
            var copy = (Animation)base.Copy();
            copy.states = states.ToDictionary(p => p.Key, p => p.Value.Copy());
            return copy;
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
    }

    public class Shader : Object
    {
        public bool isSupported = true;
    }

    public class Material : Object
    {
        public Shader shader;
        public Vector2 mainTextureOffset;
        public Material(Shader shader) { this.shader = shader; }
    }

    public class Renderer : Component
    {
        Material shared;
        public Material material => shared ??= new Material(null);
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;
        public bool useGravity = true;

        public Vector3 position
        {
            get { return transform.position; }
            set { transform.position = value; }
        }

        /// <summary>
        /// The transform moves at once here, where Unity moves the body during the next physics
        /// step.
        /// </summary>
        public void MovePosition(Vector3 position) => this.position = position;

        /// <summary>A force applied over one physics step of 0.02 s.</summary>
        public void AddForce(Vector3 force) => velocity = velocity + force * (0.02f / mass);
    }

    public class Collider : Component { }
    public class BoxCollider : Collider { }
    public class CapsuleCollider : Collider { }
    public class Collision { }
}
