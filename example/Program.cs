// Plays Unity's part for the scripts in src/: builds in code the objects that each scene would
// hold, with the fields that the inspector would set, and runs them through the stand-in's frame
// step, from the menu through a play to its end and back to the menu.
using System;
using System.Collections.Generic;
using UnityEngine;
using static Scenes;

UnityEngine.Random.InitState(7);
MainMenu menu = Menu();
Console.WriteLine("Menu: Play clicked");
menu.PlayGame();
Report(Engine.Step());

Player player = Play();
int? loaded = null;
int last = player.verificador, hits = 0, coffees = 0, jumpFrame = -1, frame = 0;
var seen = new HashSet<GameObject>();
while (loaded == null)
{
    if (jumpFrame < 0 && hits > 0 && coffees > 0)
    {
        Console.WriteLine($"Jump pressed, player at {player.transform.position}");
        Engine.Press("Jump");
        jumpFrame = frame;
    }
    loaded = Engine.Step();
    frame++;
    foreach (GameObject spawned in Engine.objects)
        if (spawned.activeSelf && spawned.name.EndsWith("(Clone)") && seen.Add(spawned))
            Console.WriteLine($"{Time.time:0.00}s spawned {spawned.name} at {spawned.transform.position}");
    if (player.verificador != last)
    {
        bool hit = player.verificador < last;
        if (hit) hits++; else coffees++;
        Console.WriteLine($"{Time.time:0.00}s {(hit ? "hydrant hit" : "coffee drunk")}: ground scrollSpeed {GameObject.Find("ground")?.GetComponent<groundScroll>().scrollSpeed}, verificador {player.verificador}");
        last = player.verificador;
    }
    if (jumpFrame >= 0 && frame == jumpFrame + 25)
        Console.WriteLine($"Half a second after the jump: player at {player.transform.position}, velocity {player.GetComponent<Rigidbody2D>().velocity}");
}
Console.WriteLine($"{Time.time:0.00}s run over, player at {player.transform.position}");
Report(loaded);

GameObject end = Make("end", 0f, 0f);
end.AddComponent<WalkerWin>();
end.AddComponent<ButtonManager>().scene = 0;
Engine.Step();
Console.WriteLine("End scene: button clicked");
Engine.Click(end);
Report(Engine.Step());
Menu();
Engine.Step();
Console.WriteLine("Back at the menu.");

static void Report(int? scene) => Console.WriteLine($"== scene {scene} loaded ==");
