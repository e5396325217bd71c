/*
 * Holds one chest reward row: chapter, chapter star count, rank and stars needed, plus gold,
 * diamond, grenade and drug bonuses. The string constructor parses each field as an integer.
 */
using System;

[Serializable]
public class ChestBonusInfo
{
    public int chapter;
    public int chapterStarCount;
    public int rank;
    public int starNeeded;
    public int bonusGold;
    public int bonusDiamond;
    public int bonusGrenade;
    public int bonusDrug;

    /// <summary>
    /// Leaves every field at zero, for Unity serialization or for filling the fields by hand.
    /// </summary>
    public ChestBonusInfo()
    { }

    public ChestBonusInfo(String chapter, String chapterStarCount, String rank, String starNeeded, String bonusGold, String bonusDiamond,
        String bonusGrenade, String bonusDrug)
    {
        // int.Parse throws FormatException on empty or non-integer text, so a malformed column
        // aborts the whole row.
        this.chapter = int.Parse(chapter);
        this.chapterStarCount = int.Parse(chapterStarCount);
        this.rank = int.Parse(rank);
        this.starNeeded = int.Parse(starNeeded);
        this.bonusGold = int.Parse(bonusGold);
        this.bonusDiamond = int.Parse(bonusDiamond);
        this.bonusGrenade = int.Parse(bonusGrenade);
        this.bonusDrug = int.Parse(bonusDrug);
    }
}
