// Stand-in for the Unity engine: the components that the scripts in src/ use, with no physics
// engine, renderer or sound device behind them.
namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }

        // Unity's default force mode on a body of mass 1: the force acts over one physics step.
        public void AddForce(Vector2 force) => velocity += force * Time.fixedDeltaTime;
    }

    // A box of the given size centred on its object.
    public class Collider2D : Component
    {
        public Vector2 size = new Vector2(1f, 1f);
    }

    public class Collider : Component
    {
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class SpriteRenderer : Renderer
    {
    }

    public class AudioClip : Object
    {
    }

    // There is no sound device: playing writes the clip's name to the console.
    public class AudioSource : Component
    {
        public AudioClip clip { get; set; }
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            System.Console.WriteLine("(sound) " + clip?.name);
        }
    }
}
