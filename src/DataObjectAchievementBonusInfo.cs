/*
 * A ScriptableObject asset holding the list of AchievementBonusInfo reward rows.
 */
using System.Collections.Generic;
using UnityEngine;

public class DataObjectAchievementBonusInfo : ScriptableObject
{

    public List<AchievementBonusInfo> achievementBonusInfos;
}
