// Stand-in for the sign-in and leaderboard service (GooglePlayGames.PlayGamesPlatform): no account
// or server. Its local user signs in; each board keeps the best score reported to it.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		readonly Dictionary<string, long> best = new Dictionary<string, long>();

		public static PlayGamesPlatform Instance { get; private set; } = new PlayGamesPlatform();

		public static void Activate() => Social.Active = Instance;

		public string GetToken() => authenticated ? "local-token" : null;

		public ILocalUser localUser => this;
		public bool authenticated { get; private set; }
		public string userName => authenticated ? "Local player" : "";

		/// <summary>
		/// Sign-in here always succeeds at once and calls back with true, unlike the real platform,
		/// where sign-in can fail and the callback then gets false.
		/// </summary>
		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			callback(true);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (!best.TryGetValue(board, out long kept) || score > kept)
				best[board] = score;
			callback(true);
		}

		public long BestScore(string board) => best.TryGetValue(board, out long score) ? score : 0;

		internal static void Reset() => Instance = new PlayGamesPlatform();

		public void ShowLeaderboardUI()
		{
			foreach (KeyValuePair<string, long> board in best)
				Console.WriteLine("[leaderboard] " + board.Key + ": " + board.Value);
		}
	}
}
