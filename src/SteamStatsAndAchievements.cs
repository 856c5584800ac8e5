using UnityEngine;
using Steamworks;

/// <summary>
/// One achievement entry. m_bAchieved is overwritten from Steam whenever stats are received. A null
/// EvaluateAchievement means it is only unlocked through UnlockAchievement.
/// </summary>
public class Achievement_t
{
	public Achievement_t(string achievementID, string name, string desc, del func)
	{
		m_strAchievementID = achievementID;
		m_strName = name;
		m_strDescription = desc;
		m_bAchieved = false;
		EvaluateAchievement = func;
	}
	
	public string m_strAchievementID;
	public string m_strName;
	public string m_strDescription;
	public bool m_bAchieved;
	public delegate bool del(SteamStatsAndAchievements stats);
	public del EvaluateAchievement;
}


public class SteamStatsAndAchievements : MonoBehaviour
{
	/// <summary>
	/// Empty by default, so Update and UnlockAchievement loop over nothing until entries are added.
	/// An unknown id passed to UnlockAchievement is silently ignored.
	/// </summary>
	private Achievement_t[] m_Achievements = new Achievement_t[]{};

	// Our GameID
	private CGameID m_GameID;
	
	// Did we get the stats from Steam?
	private bool m_bRequestedStats;
	private bool m_bStatsValid;

	// Should we store stats this frame?
	private bool m_bStoreStats;
	
	// Current Stat details
	
	public int TotalNumWins
	{ get { return m_nTotalNumWins; }
		// Setting a stat flags a store. It is sent in Update only once stats are valid.
		set { m_nTotalNumWins = value; m_bStoreStats = true; } }
	
	public float TotalFeetTraveled
	{ get { return m_flTotalFeetTraveled; }
		set { m_flTotalFeetTraveled = value; m_bStoreStats = true; } }
	
	// Persisted Stat details
	private int m_nTotalNumWins;
	private float m_flTotalFeetTraveled;
	
	// Callbacks
	protected Callback<UserStatsReceived_t> m_UserStatsReceived;
	protected Callback<UserStatsStored_t> m_UserStatsStored;
	
	private static bool EvaluateInterstellar(SteamStatsAndAchievements stats)
	{
		// Unlocks once the running total reaches 5280 feet. 5279.9 does not qualify.
		return stats.m_flTotalFeetTraveled >= 5280.0f;
	}

	public Achievement_t[] Achievements
	{
		get { return m_Achievements; }
	}

	private void GetStats()
	{
		SteamUserStats.GetStat("TotalNumWins", out m_nTotalNumWins);
		SteamUserStats.GetStat("TotalFeetTraveled", out m_flTotalFeetTraveled);
	}
	
	private void SetStats()
	{
		SteamUserStats.SetStat("TotalNumWins", m_nTotalNumWins);
		SteamUserStats.SetStat("TotalFeetTraveled", m_flTotalFeetTraveled);
	}
	
	public void Init()
	{
		// Without Steam the callbacks are never registered, so m_bStatsValid stays false and
		// nothing is evaluated or stored.
		if (!SteamManager.Initialized)
			return;
		
		// Cache the GameID for use in the Callbacks
		m_GameID = new CGameID(SteamUtils.GetAppID());
		
		// Kept in fields so the callbacks stay alive and keep firing.
		m_UserStatsReceived = Callback<UserStatsReceived_t>.Create(OnUserStatsReceived);
		m_UserStatsStored = Callback<UserStatsStored_t>.Create(OnUserStatsStored);

		// These need to be reset to get the stats upon an Unload Game.
		m_bRequestedStats = false;
		m_bStatsValid = false;
		
	}
	
	
	
	private void Update()
	{
		if (!SteamManager.Initialized)
			return;
		
		// Get info from Steam
		if (!m_bRequestedStats)
		{
			// A failed request leaves the flag false, so it is retried every frame.
			bool bSuccess = SteamUserStats.RequestCurrentStats();
			m_bRequestedStats = bSuccess;
		}
		
		// Nothing is evaluated or stored before OnUserStatsReceived succeeds. Earlier stat changes
		// stay pending in m_bStoreStats.
		if (!m_bStatsValid)
			return;

		// Evaluate achievements
		foreach (Achievement_t achievement in m_Achievements)
		{
			if (achievement.EvaluateAchievement==null)
				continue;
			
			// Skipping achieved entries makes SetAchievement run at most once per unlock.
			if (achievement.m_bAchieved)
				continue;
			
			if (achievement.EvaluateAchievement(this) == true) 
			{
				achievement.m_bAchieved = true;
				SteamUserStats.SetAchievement(achievement.m_strAchievementID); 
				m_bStoreStats = true;
			}
		}
	
		// Store stats in the Steam database if necessary
		if (m_bStoreStats)
		{
			// already set any achievements in UnlockAchievement
			
			// set stats
			SetStats();
			
			// On failure the flag stays set, so the store is retried next frame.
			bool bSuccess = SteamUserStats.StoreStats();
			// If this failed, we never sent anything to the server, try
			// again later.
			m_bStoreStats = !bSuccess;
		}
	}
	
	/// <summary>
	/// Only marks the achievement. The upload happens in Update once stats are valid.
	/// </summary>
	public void UnlockAchievement(string achievementId)
	{
		if (!SteamManager.Initialized)
			return;
		
		// Try to find the achievement
		foreach (Achievement_t achievement in m_Achievements)
		{
			
			if (achievement.m_strAchievementID == achievementId)
			{
				if (achievement.m_bAchieved)
					break;   // already achieved, do nothing
				
				achievement.m_bAchieved = true;
				
				// mark it down
				SteamUserStats.SetAchievement(achievement.m_strAchievementID); 
				
				// Store stats end of frame
				m_bStoreStats = true;
				
				break;
			}
		}
	}
	
	public void ResetAllStatsAndAchievements()
	{
		// Passing true resets achievements as well as stats. Clearing both flags makes Update
		// request fresh values, which reload m_bAchieved.
		SteamUserStats.ResetAllStats(true);
		m_bRequestedStats = false;
		m_bStatsValid = false;
	}
	
	//-----------------------------------------------------------------------------
	// Purpose: We have stats data from Steam.
	//          It is up to us what we do with this data
	//-----------------------------------------------------------------------------
	private void OnUserStatsReceived( UserStatsReceived_t pCallback ) 
	{
		// Callbacks for other game IDs are ignored.
		if ((ulong)m_GameID != pCallback.m_nGameID)
			return;
		
		if (pCallback.m_eResult == EResult.k_EResultOK)
		{
			// load achievements
			foreach (Achievement_t ach in m_Achievements)
			{
				bool ret = SteamUserStats.GetAchievement(ach.m_strAchievementID, out ach.m_bAchieved);
				if (ret)
				{
					ach.m_strName = SteamUserStats.GetAchievementDisplayAttribute(ach.m_strAchievementID, "name");
					ach.m_strDescription = SteamUserStats.GetAchievementDisplayAttribute(ach.m_strAchievementID, "desc");
					
				}
				else
				{
					Debug.LogWarning("SteamUserStats.GetAchievement failed for Achievement " + ach.m_strAchievementID + "\nIs it registered in the Steam Partner site?");
				}
			}
			
			// load stats
			GetStats();
			
			// Set only after the flags are loaded, so Update never evaluates against stale values.
			m_bStatsValid = true;
		}
		else
		{
			Debug.Log("RequestStats - failed, " + pCallback.m_eResult);
		}
	}
	
	//-----------------------------------------------------------------------------
	// Purpose: Our stats data was stored!
	//-----------------------------------------------------------------------------
	private void OnUserStatsStored( UserStatsStored_t pCallback )
	{
		if ((ulong)m_GameID != pCallback.m_nGameID)
			return;
		
		if (pCallback.m_eResult != EResult.k_EResultOK)
		{
			if (pCallback.m_eResult == EResult.k_EResultInvalidParam)
			{
				Debug.LogWarning("StoreStats - some failed to validate");
				// One or more stats we set broke a constraint. They've been reverted,
				// and we should re-iterate the values now to keep in sync.
				UserStatsReceived_t callback = new UserStatsReceived_t();
				callback.m_eResult = EResult.k_EResultOK;
				callback.m_nGameID = (ulong)m_GameID;
				OnUserStatsReceived( callback );
			}
			else
			{
				Debug.LogWarning("StoreStats - failed, " + pCallback.m_eResult);
			}
		}
	}
}
