/*
 * Sends a newHighscore analytics event that carries the score under the key score.
 */
using System.Collections.Generic;
using UnityEngine.Analytics;

public static class AnalyticsSystem {

    public static void NewHighscore(int score)
    {
        Analytics.CustomEvent("newHighscore", new Dictionary<string, object> { { "score", score } });
    }
}
