using System.IO;
using UnityEngine;
using Xunit;

// Each test loads a fresh scene with its own save folder and resets the static state it touches.
public class JobTests
{
    HUDScript hud;

    public JobTests()
    {
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        DataManager.characterValue = 0;
    }

    void Load()
    {
        MainScene.Load();
        MonoBehaviour.RunFrame(0.02f);
        hud = MainScene.hud;
    }

    [Fact]
    public void CoinPickup()
    {
        Load();
        hud.AddScore();
        Assert.Equal("1", hud.checkpointText.text);
        DataManager.characterValue = 2;
        hud.AddScore();
        Assert.Equal("3", hud.checkpointText.text);
    }
}
