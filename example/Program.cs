/*
 * Drives the built scene with stub frames of 0.02 s each. One frame runs every Start, the game
 * starts with the current cat, then it shows three steps of press and release, three scoring steps
 * and a game over. It waits until the lost-screen buttons appear.
 */
using System;
using System.Linq;
using UnityEngine;

// Plays one short round as a player would, printing what the player sees.
MainScene.Load();
// Start has to run before StartGame and the score steps.
MonoBehaviour.RunFrame(0.02f);
HUDScript hud = MainScene.hud;
SpriteRenderer cat = MainScene.cat.GetComponent<SpriteRenderer>();
MainScene.cat.StartGame(CatSelectionData.getCatData(DataManager.characterValue).skinName);
foreach (bool held in new[] { false, true, false })
{
	Input.held = held;
	MonoBehaviour.RunFrame(0.02f);
	Console.WriteLine((held ? "Cat held: " : "Cat: ") + cat.sprite.name);
}
// posScore starts at 0 and gains 4 on each pass, so the final high score given is 12.
for (int i = 0; i < 3; i++)
{
	PlayerScript.posScore += 4;
	hud.AddScore();
	MonoBehaviour.RunFrame(0.02f);
	Console.WriteLine("Coins: " + hud.checkpointText.text + "  Score: " + hud.scoreText.text);
}
hud.HighScoreFunc(PlayerScript.posScore);
while (!hud.lostScreenButtons.activeSelf)
	MonoBehaviour.RunFrame(0.02f);
Console.WriteLine("Best: " + hud.highScoreText.text);
Console.WriteLine("Buttons: " + string.Join(", ", hud.lostScreenButtons.transform.children.Where(b => b.gameObject.activeSelf).Select(b => b.gameObject.name)));
