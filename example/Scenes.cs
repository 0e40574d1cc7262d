// The host's scenes: builds in code the objects that each scene would hold, with the fields that
// the inspector would set.
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Creates the object through the GameObject constructor, which adds it to the engine's scene
    /// list, so it is stepped from the next Step on; z is left at 0.
    /// </summary>
    public static GameObject Make(string name, float x, float y)
    {
        var made = new GameObject(name);
        made.transform.position = new Vector3(x, y);
        return made;
    }

    /// <summary>
    /// The source gets a new clip named for the sound, and the caller can read isPlaying on the
    /// returned source to see whether that sound was played.
    /// </summary>
    public static AudioSource Source(GameObject owner, string clip)
    {
        AudioSource source = owner.AddComponent<AudioSource>();
        source.clip = new AudioClip { name = clip };
        return source;
    }

    /// <summary>
    /// The clip goes into MusicClip, not onto the source, so the source starts with no clip; the
    /// soundtrack test expects both to hold the same clip after one Step.
    /// </summary>
    public static SoundTrack Music(string clip)
    {
        SoundTrack track = Make("soundtrack", 0f, 0f).AddComponent<SoundTrack>();
        track.MusicClip = new AudioClip { name = clip };
        track.MusicSource = track.gameObject.AddComponent<AudioSource>();
        return track;
    }

    /// <summary>
    /// The walker is placed at the origin but given startPos (-3, 2); the returned MainMenu is the
    /// one the host clicks Play on.
    /// </summary>
    public static MainMenu Menu()
    {
        Music("menu theme");
        Make("walker", 0f, 0f).AddComponent<Walker>().startPos = new Vector2(-3f, 2f);
        return Make("menu", 0f, 0f).AddComponent<MainMenu>();
    }

    // Gives the object a body, a collider and a renderer.
    public static GameObject Body(GameObject owner)
    {
        owner.AddComponent<Rigidbody2D>();
        owner.AddComponent<Collider2D>();
        owner.AddComponent<SpriteRenderer>();
        return owner;
    }

    // A hydrant or coffee.
    public static GameObject Item<T>(GameObject item) where T : MonoBehaviour, new() => Body(item).AddComponent<T>().gameObject;

    // The ground on layer 8 and the player standing at height y, its groundCheck below its feet.
    public static Player PlayerOnGround(float y, float scrollSpeed = -5f)
    {
        GameObject ground = Make("ground", 0f, -1f);
        // Layer 8 matches the mask 1 << 8 set below, so a Physics2D.Linecast with that mask can
        // hit the ground's collider.
        ground.layer = 8;
        ground.AddComponent<groundScroll>().scrollSpeed = scrollSpeed;
        // A 40 by 0.5 box centred at y -1 spans y -1.25 to -0.75; with the player at y 0,
        // groundCheck sits at -0.8, inside it, while at y 5 it sits at 4.2, far above it.
        ground.AddComponent<Collider2D>().size = new Vector2(40f, 0.5f);
        Player player = Body(Make("Player", 0f, y)).AddComponent<Player>();
        player.MusicSourceJump = Source(player.gameObject, "jump");
        player.MusicSourceCollision = Source(player.gameObject, "hit");
        player.MusicSourceCoffee = Source(player.gameObject, "coffee");
        player.groundCheck = Make("groundCheck", 0f, y - 0.8f).transform;
        player.whatIsGround = 1 << 8;
        return player;
    }

    public static SpawnerManager Spawner(float chanceHydrant)
    {
        SpawnerManager items = Make("spawner", 0f, 0f).AddComponent<SpawnerManager>();
        // Engine.Prefab keeps the hydrant and coffee out of the scene, so only clones made from
        // them are stepped and can collide.
        items.hydrant = Item<Hydrant>(Engine.Prefab("hydrant"));
        items.coffe = Item<Coffe>(Engine.Prefab("coffee"));
        // Both spawn points are at x 12, the coffee's 0.5 higher; the spawner test expects clones
        // at (12, 0) and (12, 0.5).
        items.instPos = Make("hydrant spawn", 12f, 0f).transform;
        items.intPosCafe = Make("coffee spawn", 12f, 0.5f).transform;
        items.chanceHydrant = chanceHydrant;
        return items;
    }

    // An obstacle pool whose prefab's idantre is the prefab itself.
    public static spawnObstacles Pool(float x, float speed, float rateSpawn, int maxObstaculos)
    {
        GameObject obstacle = Engine.Prefab("obstacle");
        // Instantiate maps references to the original object onto the copy, so each clone made
        // from this prefab gets itself as idantre.
        OstacleBeahvior behavior = obstacle.AddComponent<OstacleBeahvior>();
        (behavior.speed, behavior.idantre) = (speed, obstacle);
        spawnObstacles pool = Make("obstacles", x, 0f).AddComponent<spawnObstacles>();
        (pool.obstacles, pool.idantre, pool.maxObstaculos) = (obstacle, new List<GameObject>(), maxObstaculos);
        (pool.minHeight, pool.maxHeight, pool.rateSpawn) = (1f, 3f, rateSpawn);
        return pool;
    }

    public static void Countdown(Player player, float mainTimer)
    {
        CountdownScript countdown = Make("countdown", 0f, 0f).AddComponent<CountdownScript>();
        countdown.player = player;
        // mainTimer is written by reflection, public or not, as the inspector would; a wrong field
        // name makes GetField return null and the call throw.
        Engine.Set(countdown, "mainTimer", mainTimer);
    }

    public static Player Play()
    {
        Make("background", 0f, 3f).AddComponent<backgroundScroll>();
        Player player = PlayerOnGround(0f);
        // The spawner test passes 100 to get a hydrant and 0 to get a coffee.
        Spawner(50f);
        Pool(10f, -5f, 2f, 3);
        // In the countdown test a timer of 1 loads scene 3 once it runs out.
        Countdown(player, 30f);
        Music("play theme");
        return player;
    }
}
