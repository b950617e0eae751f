using System;
using UnityEngine;

// Loads the main scene and plays one short round as a player would.
MainScene.Load();
MonoBehaviour.RunFrame(0.02f);
HUDScript hud = MainScene.hud;
SpriteRenderer catRenderer = MainScene.cat.GetComponent<SpriteRenderer>();
MainScene.cat.StartGame(CatSelectionData.getCatData(DataManager.characterValue).skinName);
Console.WriteLine("Cat: " + catRenderer.sprite.name);
Input.held = true;
MonoBehaviour.RunFrame(0.02f);
Console.WriteLine("Held: " + catRenderer.sprite.name);
Input.held = false;
MonoBehaviour.RunFrame(0.02f);
Console.WriteLine("Released: " + catRenderer.sprite.name);
for (int i = 0; i < 3; i++)
{
    PlayerScript.posScore += 4;
    hud.AddScore();
    MonoBehaviour.RunFrame(0.02f);
    Console.WriteLine("Coins: " + hud.checkpointText.text + "  Score: " + hud.scoreText.text);
}
PlayerScript.gamePaused = true;
hud.HighScoreFunc(PlayerScript.posScore);
while (!hud.lostScreenButtons.activeSelf)
    MonoBehaviour.RunFrame(0.02f);
Console.WriteLine("Best: " + hud.highScoreText.text + (hud.highScoreText.gameObject.activeSelf ? "" : " (hidden: new best)"));
foreach (Transform button in hud.lostScreenButtons.transform.children)
    Console.WriteLine("Button " + button.gameObject.name + (button.gameObject.activeSelf ? ": shown" : ": hidden"));
