/*
 * Keeps the saved numbers in one XML file under the persistent data path. Every get reads the
 * whole file and every set rewrites it. Change loads, edits one field and writes everything back,
 * so a set keeps the other fields. A missing file reads as a fresh SavedData, which holds version
 * 1.0 and zeros.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

public static class SaveGameSystem {

    static readonly XmlSerializer serializer = new XmlSerializer(typeof(SavedData));
    static string SavePath { get { return Path.Combine(Application.persistentDataPath, "savegame.xml"); } }

    static SavedData Load()
    {
        // No file yet: defaults are returned and nothing is written until the first set.
        if (!File.Exists(SavePath))
            return new SavedData();
        using (FileStream file = File.OpenRead(SavePath))
            return (SavedData)serializer.Deserialize(file);
    }

    static void Change(Action<SavedData> change)
    {
        // The data is read again here, so a set always starts from what is on disk.
        SavedData data = Load();
        change(data);
        // File.Create truncates the old content before the new XML is written.
        using (FileStream file = File.Create(SavePath))
            serializer.Serialize(file, data);
    }

    public static float getGameVer() { return Load().gameVer; }
    public static int getCoins() { return Load().coins; }
    public static void setCoins(int coins) { Change(data => data.coins = coins); }
    public static int getHighscore() { return Load().highscore; }
    public static void setHighscore(int highscore) { Change(data => data.highscore = highscore); }
    public static int getTimesPlayed() { return Load().timesPlayed; }
    public static void setTimesPlayed(int timesPlayed) { Change(data => data.timesPlayed = timesPlayed); }
    public static int getTotalScore() { return Load().totalScore; }
    public static void setTotalScore(int totalScore) { Change(data => data.totalScore = totalScore); }

    public static void DeleteSaveGame()
    {
        // After deletion, every get falls back to the defaults.
        if (File.Exists(SavePath))
            File.Delete(SavePath);
    }
}
