/*
 * Index 0 reports to bestScore and 1 to totalScore; any other index throws. The result callback
 * does nothing.
 */
using UnityEngine;

public class VeltenixSocialScript : MonoBehaviour {

    static readonly string[] leaderboards = { "bestScore", "totalScore" };

    public void ReportScore(int leaderboard, int score)
    {
        Social.ReportScore(score, leaderboards[leaderboard], success => { });
    }
}
