// Stand-in for Unity's Social API (UnityEngine, UnityEngine.SocialPlatforms), which forwards to the
// active platform, and for Google Play Games (GooglePlayGames), that platform: it signs in at once
// and keeps each leaderboard's best score in memory. No service is reached.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Social
    {
        public static ISocialPlatform Active;
        public static ILocalUser localUser => Active.localUser;
        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
        public static void ShowLeaderboardUI() => Active.ShowLeaderboardUI();
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
        void ShowLeaderboardUI();
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        readonly SortedDictionary<string, long> best = new SortedDictionary<string, long>();

        public static void Activate() => Social.Active = new PlayGamesPlatform();

        public bool authenticated { get; private set; }
        public ILocalUser localUser => this;

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            callback(true);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            best[board] = Math.Max(score, best.GetValueOrDefault(board));
            callback(true);
        }

        public void ShowLeaderboardUI()
        {
            Console.WriteLine("Leaderboards:" + (best.Count == 0 ? " none" : ""));
            foreach (KeyValuePair<string, long> board in best) Console.WriteLine($"  {board.Key}: {board.Value}");
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    // Named in a using directive only.
    public class PlayGamesClientConfiguration { }
}
