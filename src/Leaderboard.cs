/*
 * Lists leaderboard ids; TOTAL_LEADERBOARDS, placed last, equals the number of entries before it.
 */
using UnityEngine;

public enum Leaderboard
{
    orbt_xl_High_Scores,
    TOTAL_LEADERBOARDS
};
