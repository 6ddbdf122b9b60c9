using System;
using System.Linq;
using UnityEngine;

// Plays the engine's part: frames of 0.1 s until the game-over panel shows or 30 s pass, with a
// line a second on the hearts, the zombie and the tutorial hint.
Application.LoadLevel("Game");
Level level = new Level();
UIManager ui = level.manager;
Animator panels = level.ui.GetComponent<Animator>();
for (int frame = 1; frame <= 300 && !panels.GetBool("GameOver"); frame++)
{
    Engine.Frame(0.1f);
    if (frame % 10 == 0)
    {
        int hearts = new[] { ui.heart1, ui.heart2, ui.heart3, ui.heart4 }.Count(heart => heart.activeSelf);
        Transform zombie = level.zombie.transform;
        string hint = ui.tutorialText.gameObject.activeSelf ? ui.tutorialText.text : "-";
        Console.WriteLine($"{Time.time:0.0} s: hearts {hearts}, zombie at x {zombie.position.x:0.0} facing {(zombie.localScale.x > 0 ? "right" : "left")}, tutorial: {hint}");
    }
}
Console.WriteLine(panels.GetBool("GameOver") ? "Game over panel shown." : "30 s passed.");
