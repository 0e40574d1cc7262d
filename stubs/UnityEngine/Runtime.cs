// Stand-in for the Unity engine: time, input, 2D line casts, logging, the application and scene
// loading, as the scripts in src/ call them. Engine.cs drives them.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float fixedDeltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Input
    {
        internal static readonly HashSet<string> pressed = new HashSet<string>();

        public static bool GetButtonDown(string buttonName) => pressed.Contains(buttonName);
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;

        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    public static class Physics2D
    {
        // Hits the first active collider on a layer in the mask whose box the segment crosses.
        public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask)
        {
            foreach (Collider2D collider in Engine.Active<Collider2D>())
                if ((layerMask & (1 << collider.gameObject.layer)) != 0 && Crosses(start, end, collider))
                    return new RaycastHit2D { collider = collider };
            return new RaycastHit2D();
        }

        static bool Crosses(Vector2 start, Vector2 end, Collider2D box)
        {
            Vector2 centre = box.transform.position;
            float enter = 0f, leave = 1f;
            float[] from = { start.x, start.y }, delta = { end.x - start.x, end.y - start.y };
            float[] low = { centre.x - box.size.x / 2, centre.y - box.size.y / 2 };
            float[] high = { centre.x + box.size.x / 2, centre.y + box.size.y / 2 };
            for (int axis = 0; axis < 2; axis++)
            {
                if (delta[axis] == 0f)
                {
                    if (from[axis] < low[axis] || from[axis] > high[axis]) return false;
                    continue;
                }
                float t1 = (low[axis] - from[axis]) / delta[axis], t2 = (high[axis] - from[axis]) / delta[axis];
                enter = System.Math.Max(enter, System.Math.Min(t1, t2));
                leave = System.Math.Min(leave, System.Math.Max(t1, t2));
            }
            return enter <= leave;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }

    public static class Application
    {
        // Set by Quit, for the host to see.
        public static bool quitRequested { get; internal set; }

        public static void Quit() => quitRequested = true;
    }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class SerializeField : System.Attribute
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The build index asked for this frame; Engine.Step loads it at the frame's end.
        internal static int? requested;

        public static void LoadScene(int sceneBuildIndex) => requested = sceneBuildIndex;
    }
}
