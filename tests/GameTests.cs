// One test per job of JOBS.md, with the scripts joined as the host's scenes join them and driven by
// the stand-in's frame step, then the branches that those miss.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Scenes;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// Each test starts from an empty scene, no pressed buttons, time 0 and no requested scene;
    /// this state is static, so the assembly attribute turns off parallel test runs.
    /// </summary>
    public GameTests() => Engine.Reset();

    /// <summary>
    /// Returns the first scene index a step loads; that step has already cleared the scene, so
    /// nothing remains to step afterwards.
    /// </summary>
    static int? Run(int frames)
    {
        for (int i = 0; i < frames; i++)
            if (Engine.Step() is int loaded) return loaded;
        return null;
    }

    /// <summary>
    /// Gives up after 500 frames (10 seconds at the default 0.02 s step), so a condition that never
    /// holds ends in a failed assert rather than a hang.
    /// </summary>
    static void StepUntil(Func<bool> done)
    {
        for (int i = 0; i < 500 && !done(); i++) Engine.Step();
    }

    [Fact]
    public void Menu_buttons_load_their_scenes_and_quit()
    {
        var log = new StringWriter();
        Console.SetOut(log);
        MainMenu menu = Make("menu", 0f, 0f).AddComponent<MainMenu>();
        // A click only requests a scene; the index comes back from the following Step, which also
        // clears the request before the next click.
        foreach ((Action click, int scene) in new (Action, int)[] { (menu.PlayGame, 1), (menu.Help, 4), (menu.Inicio, 0), (menu.Creditos, 5) })
        {
            click();
            Assert.Equal(scene, Engine.Step());
        }
        menu.Exit();
        Assert.True(Application.quitRequested);
        Assert.Equal("inicio\nsair\n", log.ToString());
    }

    [Fact]
    public void Scene_button_click_loads_its_scene()
    {
        GameObject button = Make("button", 0f, 0f);
        button.AddComponent<ButtonManager>().scene = 3;
        // This Step runs the ButtonManager's Start before the click is sent.
        Engine.Step();
        Engine.Click(button);
        Assert.Equal(3, Engine.Step());
    }

    [Fact]
    public void Soundtrack_plays_its_clip_at_start()
    {
        SoundTrack track = Music("theme");
        Engine.Step();
        Assert.Same(track.MusicClip, track.MusicSource.clip);
        Assert.True(track.MusicSource.isPlaying);
    }

    [Theory]
    [InlineData(0f, 4f)]
    [InlineData(5f, 0f)]
    public void Jump_adds_the_force_once_only_from_the_ground(float height, float rise)
    {
        // At height 0 groundCheck lies inside the ground's box and the jump gives (0, 4); at
        // height 5 it lies above, so there is neither force nor jump sound.
        Player player = PlayerOnGround(height);
        Engine.Step();
        Engine.Press("Jump");
        // The press lasts only the next frame, so three frames still show a single force, and the
        // stub body has no gravity to change the velocity afterwards.
        Run(3);
        Assert.Equal(new Vector2(0f, rise), player.GetComponent<Rigidbody2D>().velocity);
        Assert.Equal(rise > 0, player.MusicSourceJump.isPlaying);
    }

    [Fact]
    public void Hit_and_coffee_sounds_play_and_clear_their_flags()
    {
        Player player = PlayerOnGround(0f);
        player.collision = player.coffee = true;
        Engine.Step();
        Assert.True(player.MusicSourceCollision.isPlaying && player.MusicSourceCoffee.isPlaying);
        Assert.False(player.collision || player.coffee);
    }

    [Fact]
    public void Last_point_lost_resets_the_player_and_loads_scene_2()
    {
        Player player = PlayerOnGround(0.5f);
        player.verificador = 1;
        // The hydrant starts 2 units to the right of the player, and at 10 units a second it
        // reaches the player's box well within the 20 frames.
        Item<Hydrant>(Make("hydrant", 2f, 0f));
        Assert.Equal(2, Run(20));
        Assert.Equal(Vector3.zero, player.transform.position);
    }

    [Theory]
    [InlineData(true, -8f, -4f, 3)]
    [InlineData(true, 8f, 2f, 3)]
    [InlineData(false, -5f, -10f, 5)]
    [InlineData(false, 5f, 20f, 5)]
    public void Hydrant_and_coffee_move_left_and_on_contact_change_ground_speed_and_points(bool hydrant, float scrollSpeed, float changed, int points)
    {
        // The rows try each item with a negative and a positive scroll speed; from verificador 4 a
        // hit must leave 3 and a coffee 5.
        Player player = PlayerOnGround(0f, scrollSpeed);
        GameObject item = hydrant ? Item<Hydrant>(Make("hydrant", 3f, 0f)) : Item<Coffe>(Make("coffee", 3f, 0f));
        Engine.Step();
        // After one Step the item moves at (-10, 0) whatever the ground's scroll speed.
        Assert.Equal(new Vector2(-10f, 0f), item.GetComponent<Rigidbody2D>().velocity);
        StepUntil(() => player.verificador != 4);
        Assert.Equal(changed, GameObject.Find("ground").GetComponent<groundScroll>().scrollSpeed);
        Assert.Equal(points, player.verificador);
        Assert.Equal((hydrant, !hydrant), (player.collision, player.coffee));
        Assert.False(item.GetComponent<Renderer>().enabled);
        Assert.DoesNotContain(item, Engine.objects);
    }

    [Theory]
    [InlineData(100f, "hydrant", 0f)]
    [InlineData(0f, "coffee", 0.5f)]
    public void Spawner_clones_the_chosen_prefab_at_its_point_and_rearms(float chanceHydrant, string expected, float height)
    {
        SpawnerManager spawner = Spawner(chanceHydrant);
        // Prefabs are kept out of the scene, so the only names ending in (Clone) are the spawner's
        // copies.
        StepUntil(() => Engine.objects.Any(o => o.name.EndsWith("(Clone)")));
        GameObject clone = Assert.Single(Engine.objects, o => o.name.EndsWith("(Clone)"));
        Assert.Equal(expected + "(Clone)", clone.name);
        Assert.Equal(new Vector3(12f, height), clone.transform.position);
        // After spawning, the timer must be set again to between 1 and 2.
        Assert.InRange(spawner.timer, 1f, 2f);
    }

    [Fact]
    public void Obstacle_pool_activates_a_free_clone_that_frees_itself_past_x_minus_2()
    {
        spawnObstacles pool = Pool(1f, -10f, 0.5f, 2);
        Engine.Step();
        Assert.Equal(2, pool.idantre.Count);
        Assert.DoesNotContain(pool.idantre, o => o.activeSelf);
        // With a spawn rate of 0.5, 26 more frames (0.52 s) are enough for the first clone to be
        // active.
        Run(26);
        GameObject first = pool.idantre[0];
        Assert.True(first.activeSelf);
        Assert.InRange(first.transform.position.y, 1f, 3f);
        // At 10 units a second, 20 frames move an obstacle 4 units, enough to carry it from near
        // the pool's x of 1 past -2.
        Run(20);
        Assert.False(first.activeSelf);
        // Freeing a clone must not deactivate the prefab it was copied from.
        Assert.True(pool.obstacles.activeSelf);
        Run(10);
        // The freed first clone is reused ahead of the second one, which stays inactive.
        Assert.True(first.activeSelf);
        Assert.False(pool.idantre[1].activeSelf);
    }

    /// <summary>
    /// In the second row, 245 frames take 4.9 s, leaving 15.1 s of the 20; within the next 10
    /// frames the timer drops below 15, and with only 2 points scene 2 loads.
    /// </summary>
    [Theory]
    [InlineData(1f, 4, 49, 3)]
    [InlineData(20f, 2, 245, 2)]
    public void Countdown_loads_scene_3_at_its_end_or_2_on_few_points_under_15_seconds(float mainTimer, int verificador, int quietFrames, int scene)
    {
        Player player = PlayerOnGround(1f);
        player.verificador = verificador;
        Countdown(player, mainTimer);
        Assert.Null(Run(quietFrames));
        Assert.Equal(scene, Run(10));
        Assert.Equal(Vector3.zero, player.transform.position);
    }

    [Fact]
    public void Scrolling_wraps_the_backgrounds_and_walkers_drift()
    {
        backgroundScroll background = Make("background", 1f, 2f).AddComponent<backgroundScroll>();
        groundScroll ground = Make("ground", 1f, 2f).AddComponent<groundScroll>();
        groundScroll stuck = Make("stuck", 1f, 2f).AddComponent<groundScroll>();
        stuck.scrollSpeed = float.PositiveInfinity;
        Walker walker = Make("walker", 9f, 9f).AddComponent<Walker>();
        walker.startPos = new Vector2(-3f, 2f);
        WalkerWin win = Make("win", 4f, 1f).AddComponent<WalkerWin>();
        // Ten steps of 0.1 s make one second of scrolling.
        for (int i = 0; i < 10; i++) Engine.Step(0.1f);
        Assert.Equal(11.345f, background.transform.position.x, 3);
        Assert.Equal(12f, ground.transform.position.x, 3);
        // An infinite speed must leave the object where it was.
        Assert.Equal(1f, stuck.transform.position.x);
        Assert.Equal(-4f, walker.transform.position.x, 3);
        // WalkerWin takes its start position from where its object stood at Start.
        Assert.Equal(new Vector2(4f, 1f), win.startPos);
        Assert.Equal(3f, win.transform.position.x, 3);
        ground.scrollSpeed = -10f;
        Engine.Step(0.1f);
        // -10 times a 0.1 s step moves the ground 1 unit left, from 12 to 11.
        Assert.Equal(11f, ground.transform.position.x, 3);
    }
}
