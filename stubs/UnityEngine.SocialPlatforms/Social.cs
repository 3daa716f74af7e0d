// Stands in for the Play Games sign-in and leaderboard service behind UnityEngine.Social: no
// server is reached. Authenticate signs the player in, unless PLAY_GAMES_SIGNIN=fail; ReportScore
// keeps the best score of each leaderboard for the run; ShowLeaderboardUI prints them.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }

        void Authenticate(Action<bool> callback);
    }

    internal class LocalUser : ILocalUser
    {
        internal bool m_authenticated;

        public bool authenticated { get { return m_authenticated; } }

        public void Authenticate(Action<bool> callback)
        {
            m_authenticated = Environment.GetEnvironmentVariable("PLAY_GAMES_SIGNIN") != "fail";
            EngineHost.Print("sign-in: " + (m_authenticated ? "signed in" : "failed"));
            callback(m_authenticated);
        }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        internal static readonly LocalUser s_localUser = new LocalUser();
        private static readonly SortedDictionary<string, long> s_best = new SortedDictionary<string, long>();

        public static ILocalUser localUser { get { return s_localUser; } }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!s_localUser.authenticated)
            {
                callback(false);
                return;
            }
            long best;
            if (!s_best.TryGetValue(board, out best) || score > best) s_best[board] = best = score;
            EngineHost.Print("leaderboard: " + board + " best " + best);
            callback(true);
        }

        public static void ShowLeaderboardUI()
        {
            EngineHost.Print("leaderboard shown:");
            foreach (KeyValuePair<string, long> pair in s_best) EngineHost.Print("  " + pair.Key + " " + pair.Value);
        }
    }
}
