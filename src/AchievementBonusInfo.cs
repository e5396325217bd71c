/*
 * Holds one achievement reward row as integers parsed from text fields: an id, a stage and a
 * count, plus gold, diamond, grenade and drug bonuses. It is Serializable so Unity can store it in
 * an asset list.
 */
using System;

[Serializable]
public class AchievementBonusInfo
{
    public int id;
    public int stage;
    public int num;
    public int bonusGold;
    public int bonusDiamond;
    public int bonusGrenade;
    public int bonusDrug;


    public AchievementBonusInfo(String id, String stage, String num, String bonusGold, String bonusDiamond,
        String bonusGrenade, String bonusDrug)
    {
        // Each int.Parse throws on empty or non-integer text, so one bad field aborts the whole
        // row.
        this.id = int.Parse(id);
        this.stage = int.Parse(stage);
        this.num = int.Parse(num);
        this.bonusGold = int.Parse(bonusGold);
        this.bonusDiamond = int.Parse(bonusDiamond);
        this.bonusGrenade = int.Parse(bonusGrenade);
        this.bonusDrug = int.Parse(bonusDrug);
    }
}
