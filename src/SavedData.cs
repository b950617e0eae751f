/// <summary>
/// Plain public fields let XmlSerializer write each as an element, and elements missing from the
/// file keep these defaults.
/// </summary>
public class SavedData {

    public float gameVer = 1.0f;
    public int coins;
    public int highscore;
    public int timesPlayed;
    public int totalScore;
}
