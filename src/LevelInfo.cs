/*
 * Describes one level: identity and chapter position, scenery names, unlock stars, rewards, boss
 * and NPC flags, three mission goals, and the intro speaker and text. The string constructor
 * parses a text row into these fields. Numeric codes become MissionType values, and speaker names
 * become MyUILabel.Talker values. Clone gives a shallow copy, so a level can be changed without
 * touching the stored original.
 */
using System;

[Serializable]
public class LevelInfo : ICloneable
{
    /// <summary>
    /// NumberCodeToMissionType never returns d, so it can only be set by hand or by serialization.
    /// </summary>
    public enum MissionType
    {
        isVictory,
        health,
        timeLessThan,
        d,
    }
    public int id;
    /// <summary>
    /// Only the parameterless constructor keeps this default. The string constructor overwrites it.
    /// </summary>
    public String title = "abc";
    public int chapter;
    public int indexInLevel;
    public String landscape;
    public String landscapeSnapshot;
    public int starNeeded;
    public int bonusXP;
    public int bonusGold;
    public int bonusGoldRepeat;
    public int bonusDiamond;
    public int bonusGrenade;
    public int bonusDrug;
    public bool has_boss;
    public MissionType missionType1;
    public int missionCount1;
    public MissionType missionType2;
    public int missionCount2;
    public MissionType missionType3;
    public int missionCount3;
    public MyUILabel.Talker speaker;
    public string levelDetail;
    public bool has_npc;

    public LevelInfo()
    { }


    /// <summary>
    /// Arguments follow column order. Every numeric argument goes through int.Parse, so empty or
    /// non-numeric text throws and no LevelInfo is built.
    /// </summary>
    public LevelInfo(String id, String title, String chapter, String indexInLevel, String landscape, String landscapeSnapshot, String starNeeded, String XPBonus, String goldBonus, String bonusGoldRepeat, String diamondBonus, String grenadeBonus, String drugBonus, String has_boss, String Mission_1_type, String Mission_1_Count, String Mission_2_type, String Mission_2_Count, String Mission_3_type, String Mission_3_Count, String speaker2, String levelDetail, String has_npc)
    {
        this.id = int.Parse(id);
        this.title = title;
        this.chapter = int.Parse(chapter);
        this.indexInLevel = int.Parse(indexInLevel);
        this.landscape = landscape;
        this.landscapeSnapshot = landscapeSnapshot;
        this.starNeeded = int.Parse(starNeeded);
        this.bonusXP = int.Parse(XPBonus);
        this.bonusGold = int.Parse(goldBonus);
        this.bonusGoldRepeat = int.Parse(bonusGoldRepeat);
        this.bonusDiamond = int.Parse(diamondBonus);
        this.bonusGrenade = int.Parse(grenadeBonus);
        this.bonusDrug = int.Parse(drugBonus);
        // Only the code 1 means true. 0, 2 or any other integer gives false.
        this.has_boss = int.Parse(has_boss) == 1;

        // Codes 0, 1 and 2 map to isVictory, health and timeLessThan. An unknown code such as 7
        // falls back to isVictory.
        this.missionType1 = NumberCodeToMissionType(int.Parse(Mission_1_type));
        this.missionCount1 = int.Parse(Mission_1_Count);
        this.missionType2 = NumberCodeToMissionType(int.Parse(Mission_2_type));
        this.missionCount2 = int.Parse(Mission_2_Count);
        this.missionType3 = NumberCodeToMissionType(int.Parse(Mission_3_type));
        this.missionCount3 = int.Parse(Mission_3_Count);

        // The speaker text is compared exactly, case included. "teacher" maps to policeman, and
        // any unmatched text such as "Player" falls back to player.
        if (speaker2.Equals("player"))
        {
            speaker = MyUILabel.Talker.player;
        }
        else if (speaker2.Equals("teacher"))
        {
            speaker = MyUILabel.Talker.policeman;
        }
        else if (speaker2.Equals("doctor"))
        {
            speaker = MyUILabel.Talker.doctor;
        }
        else if (speaker2.Equals("father"))
        {
            speaker = MyUILabel.Talker.father;
        }
        else
        {
            speaker = MyUILabel.Talker.player;
        }
        this.levelDetail = levelDetail;
        // Like has_boss, only 1 counts as true.
        this.has_npc = int.Parse(has_npc) == 1;
    }

    private MissionType NumberCodeToMissionType(int numberCode)
    {
        switch (numberCode)
        {
            case 0: return MissionType.isVictory;
            case 1: return MissionType.health;
            case 2: return MissionType.timeLessThan;
            default: return MissionType.isVictory;
        }
    }

    /// <summary>
    /// MemberwiseClone copies field values, so both objects share the same string instances.
    /// Strings are immutable, so changing a field on the copy leaves the original unchanged.
    /// </summary>
    public Object Clone()
    {
        return MemberwiseClone();
    }
}
