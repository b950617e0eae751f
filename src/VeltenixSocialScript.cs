using UnityEngine;

public class VeltenixSocialScript : MonoBehaviour {

    // 0: best run, 1: total of all runs.
    static readonly string[] leaderboards = { "bestScore", "totalScore" };

    public void ReportScore(int leaderboard, int score)
    {
        Social.ReportScore(score, leaderboards[leaderboard], success => { });
    }
}
