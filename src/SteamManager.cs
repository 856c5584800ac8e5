using UnityEngine;
using Steamworks;

/// <summary>
/// Starts the Steam API, runs its callbacks every frame and keeps the leaderboards that the
/// Leaderboard enum names. It also starts SteamStatsAndAchievements.
/// </summary>
public class SteamManager : MonoBehaviour {

	public static bool Initialized = false;
	public SteamStatsAndAchievements statsAndAchievements;

	void Awake () {
		Initialized = SteamAPI.Init();
		if (Initialized) {
			Leaderboards.FindAll();
		}
	}

	void Start () {
		statsAndAchievements.Init();
	}

	void Update () {
		if (Initialized) {
			SteamAPI.RunCallbacks();
		}
	}

	public static class Leaderboards {

		// One handle for each entry of the Leaderboard enum, found by its name.
		private static SteamLeaderboard_t[] boards = new SteamLeaderboard_t[(int)Leaderboard.TOTAL_LEADERBOARDS];
		private static CallResult<LeaderboardFindResult_t>[] finds = new CallResult<LeaderboardFindResult_t>[(int)Leaderboard.TOTAL_LEADERBOARDS];

		public static void FindAll () {
			for (int i = 0; i < (int)Leaderboard.TOTAL_LEADERBOARDS; i++) {
				int index = i;
				finds[i] = CallResult<LeaderboardFindResult_t>.Create((LeaderboardFindResult_t result, bool failure) => {
					if (!failure && result.m_bLeaderboardFound != 0) {
						boards[index] = result.m_hSteamLeaderboard;
					}
				});
				finds[i].Set(SteamUserStats.FindLeaderboard(((Leaderboard)i).ToString()));
			}
		}

		public static void UploadScore (Leaderboard leaderboard, int score) {
			SteamUserStats.UploadLeaderboardScore(boards[(int)leaderboard], ELeaderboardUploadScoreMethod.k_ELeaderboardUploadScoreMethodKeepBest, score, null, 0);
		}
	}
}
