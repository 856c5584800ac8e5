// Stand-in for the Steam client and its API (a sign-in and platform service, not rebuilt).
// Only the members the game's scripts and SteamManager call. It keeps achievements, stats and
// leaderboard scores in memory, prints each one set, stored, uploaded or opened, and runs
// callbacks and call results when SteamAPI.RunCallbacks is called.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Steamworks
{
	public enum EResult { k_EResultOK = 1, k_EResultFail = 2, k_EResultInvalidParam = 8 }

	public enum ELeaderboardUploadScoreMethod { k_ELeaderboardUploadScoreMethodNone, k_ELeaderboardUploadScoreMethodKeepBest, k_ELeaderboardUploadScoreMethodForceUpdate }

	public struct AppId_t
	{
		public uint m_AppId;
		public AppId_t(uint value) { m_AppId = value; }
	}

	public struct CGameID
	{
		public ulong m_GameID;
		public CGameID(AppId_t appId) { m_GameID = appId.m_AppId; }
		public static explicit operator ulong(CGameID id) { return id.m_GameID; }
	}

	public struct SteamAPICall_t
	{
		public ulong m_SteamAPICall;
	}

	public struct SteamLeaderboard_t
	{
		public ulong m_SteamLeaderboard;
	}

	public struct UserStatsReceived_t
	{
		public ulong m_nGameID;
		public EResult m_eResult;
	}

	public struct UserStatsStored_t
	{
		public ulong m_nGameID;
		public EResult m_eResult;
	}

	public struct LeaderboardFindResult_t
	{
		public SteamLeaderboard_t m_hSteamLeaderboard;
		public byte m_bLeaderboardFound;
	}

	interface IDispatch
	{
		void Dispatch(object param);
	}

	public class Callback<T> : IDispatch
	{
		public delegate void DispatchDelegate(T param);
		DispatchDelegate handler;

		void IDispatch.Dispatch(object param)
		{
			if (param is T p) handler(p);
		}

		public static Callback<T> Create(DispatchDelegate func)
		{
			var c = new Callback<T> { handler = func };
			SteamAPI.callbacks.Add(c);
			return c;
		}
	}

	public class CallResult<T> : IDispatch
	{
		public delegate void APIDispatchDelegate(T param, bool bIOFailure);
		APIDispatchDelegate handler;

		void IDispatch.Dispatch(object param)
		{
			handler((T)param, false);
		}

		public static CallResult<T> Create(APIDispatchDelegate func)
		{
			return new CallResult<T> { handler = func };
		}

		public void Set(SteamAPICall_t call)
		{
			SteamAPI.waiting[call.m_SteamAPICall] = this;
		}
	}

	public static class SteamAPI
	{
		internal static List<IDispatch> callbacks = new List<IDispatch>();
		internal static Dictionary<ulong, IDispatch> waiting = new Dictionary<ulong, IDispatch>();
		internal static List<object> pending = new List<object>();
		internal static Dictionary<ulong, object> results = new Dictionary<ulong, object>();
		static ulong nextCall;

		/// <summary>Starts a fresh client: nothing recorded yet.</summary>
		public static bool Init()
		{
			// Clears all state and always returns true, unlike the real SteamAPI.Init, which
			// returns false when the Steam client cannot be reached.
			callbacks.Clear();
			waiting.Clear();
			pending.Clear();
			results.Clear();
			SteamUserStats.Clear();
			return true;
		}

		internal static SteamAPICall_t Call(object result)
		{
			results[++nextCall] = result;
			return new SteamAPICall_t { m_SteamAPICall = nextCall };
		}

		public static void RunCallbacks()
		{
			var now = pending.ToArray();
			pending.Clear();
			foreach (var param in now)
				foreach (var c in callbacks.ToArray()) c.Dispatch(param);
			foreach (var call in new List<ulong>(results.Keys))
			{
				IDispatch result;
				if (!waiting.TryGetValue(call, out result)) continue;
				waiting.Remove(call);
				result.Dispatch(results[call]);
				results.Remove(call);
			}
		}
	}

	public static class SteamUtils
	{
		/// <summary>
		/// Always app ID 1, where the real call returns the running game's own ID.
		/// </summary>
		public static AppId_t GetAppID() { return new AppId_t(1); }
	}

	public static class SteamFriends
	{
		public static void ActivateGameOverlay(string dialog)
		{
			Console.WriteLine("steam: overlay " + dialog);
		}
	}

	public static class SteamUserStats
	{
		static HashSet<string> achieved = new HashSet<string>();
		static Dictionary<string, float> stats = new Dictionary<string, float>();
		static List<string> boards = new List<string>();
		static Dictionary<string, int> scores = new Dictionary<string, int>();

		internal static void Clear()
		{
			achieved.Clear();
			stats.Clear();
			boards.Clear();
			scores.Clear();
		}

		static ulong GameId { get { return (ulong)new CGameID(SteamUtils.GetAppID()); } }

		public static bool RequestCurrentStats()
		{
			SteamAPI.pending.Add(new UserStatsReceived_t { m_nGameID = GameId, m_eResult = EResult.k_EResultOK });
			Console.WriteLine("steam: stats requested");
			return true;
		}

		public static bool StoreStats()
		{
			SteamAPI.pending.Add(new UserStatsStored_t { m_nGameID = GameId, m_eResult = EResult.k_EResultOK });
			Console.WriteLine("steam: stats stored");
			return true;
		}

		public static bool SetAchievement(string name)
		{
			achieved.Add(name);
			Console.WriteLine("steam: achievement " + name + " set");
			return true;
		}

		public static bool GetAchievement(string name, out bool achievedNow)
		{
			achievedNow = achieved.Contains(name);
			return true;
		}

		public static string GetAchievementDisplayAttribute(string name, string key)
		{
			// Returns the achievement name whatever the key, whereas the real call returns the
			// requested attribute, such as the display name.
			return name;
		}

		public static bool GetStat(string name, out int value)
		{
			float v;
			// An unknown stat reads as 0 and still returns true, while the real GetStat returns
			// false for a name it does not know.
			stats.TryGetValue(name, out v);
			value = (int)v;
			return true;
		}

		public static bool GetStat(string name, out float value)
		{
			stats.TryGetValue(name, out value);
			return true;
		}

		public static bool SetStat(string name, int value) { return SetStat(name, (float)value); }

		public static bool SetStat(string name, float value)
		{
			stats[name] = value;
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "steam: stat {0} = {1}", name, value));
			return true;
		}

		public static bool ResetAllStats(bool achievementsToo)
		{
			stats.Clear();
			if (achievementsToo) achieved.Clear();
			Console.WriteLine("steam: all stats reset" + (achievementsToo ? " with achievements" : ""));
			return true;
		}

		public static SteamAPICall_t FindLeaderboard(string name)
		{
			// Creates the board on first lookup and always reports it found, while the real
			// FindLeaderboard never creates one.
			if (!boards.Contains(name)) boards.Add(name);
			return SteamAPI.Call(new LeaderboardFindResult_t { m_hSteamLeaderboard = new SteamLeaderboard_t { m_SteamLeaderboard = (ulong)boards.IndexOf(name) + 1 }, m_bLeaderboardFound = 1 });
		}

		public static SteamAPICall_t UploadLeaderboardScore(SteamLeaderboard_t board, ELeaderboardUploadScoreMethod method, int score, int[] details, int detailCount)
		{
			int index = (int)board.m_SteamLeaderboard - 1;
			if (index < 0 || index >= boards.Count)
			{
				Console.WriteLine("steam: score " + score + " not uploaded: no such leaderboard");
				return new SteamAPICall_t();
			}
			string name = boards[index];
			int best;
			if (method != ELeaderboardUploadScoreMethod.k_ELeaderboardUploadScoreMethodKeepBest || !scores.TryGetValue(name, out best) || score > best)
				scores[name] = score;
			Console.WriteLine("steam: score " + score + " uploaded to " + name + " (best " + scores[name] + ")");
			// The handle is empty and never queued, so no upload result is delivered, unlike the
			// real call.
			return new SteamAPICall_t();
		}
	}
}
