/*
 * Tests that the game scene's start fills the CommonUtil references and weapon table, and how
 * table rows are parsed. Level builds a 23-cell level row in which only the first mission code and
 * the speaker vary. The constructors take every cell as a string and parse it.
 */
using System;
using Xunit;

public class SceneStartTests
{
    [Fact]
    public void SceneStartLoadsTheWeaponTable()
    {
        TestScene.Game();
        // After Game, CommonUtil holds the scene's player, aim and sound manager, and four weapons
        // are loaded.
        Assert.Same(TestScene.player, CommonUtil.player);
        Assert.NotNull(CommonUtil.aim);
        Assert.NotNull(CommonUtil.soundManagerGameScene);
        Assert.Equal(4, CommonUtil.weaponObj.weaponInfos.Count);
        Weapon pistol = CommonUtil.weaponObj.weaponInfos[0];
        Assert.Equal("Pistol", pistol.modelName);
        Assert.Equal(0.2f, pistol.precision, 4);
        // The pistol starts with 12 bullets, 5 holders and a next weapon, and weapon 3 supports
        // sniping.
        Assert.Equal(12, pistol.currentBulletCount);
        Assert.Equal(5, pistol.currentBulletHolderCount);
        Assert.True(pistol.hasNextWeapon);
        Weapon daily = CommonUtil.weaponObj.weaponInfos[Constant.dailyBonusWeaponID];
        Assert.Equal(Constant.dailyBonusWeaponID, daily.id);
        Assert.True(CommonUtil.weaponObj.weaponInfos[3].isSupportSnipe);
    }

    static LevelInfo Level(string mission1, string speaker) =>
        new LevelInfo("7", "Bridge", "2", "3", "city", "city_s", "4", "50", "300", "100", "2", "1", "1", "1",
            mission1, "1", "1", "60", "2", "90", speaker, "Hold the bridge", "0");

    [Fact]
    public void LevelRowMapsMissionCodesAndSpeakerAndClonesIndependently()
    {
        LevelInfo level = Level("0", "teacher");
        // Code "0" maps to isVictory and so does "9". "teacher" maps to policeman, and an unknown
        // speaker falls back to player.
        Assert.Equal(LevelInfo.MissionType.isVictory, level.missionType1);
        Assert.Equal(LevelInfo.MissionType.health, level.missionType2);
        Assert.Equal(LevelInfo.MissionType.timeLessThan, level.missionType3);
        Assert.Equal(MyUILabel.Talker.policeman, level.speaker);
        Assert.True(level.has_boss);
        Assert.False(level.has_npc);
        Assert.Equal(LevelInfo.MissionType.isVictory, Level("9", "nobody").missionType1);
        Assert.Equal(MyUILabel.Talker.player, Level("9", "nobody").speaker);

        // Changing the clone's title and count leaves the original's values unchanged.
        LevelInfo clone = (LevelInfo)level.Clone();
        clone.title = "Other";
        clone.missionCount1 = 99;
        Assert.Equal("Bridge", level.title);
        Assert.Equal(1, level.missionCount1);
    }

    [Fact]
    public void BonusRowsParseAndABlankCellThrows()
    {
        Assert.Equal(7, new AchievementBonusInfo("1", "2", "3", "4", "5", "6", "7").bonusDrug);
        Assert.Equal(4, new ChestBonusInfo("1", "2", "3", "4", "5", "6", "7", "8").starNeeded);
        Assert.Equal(10, new WeaponUpgradeInfo("1", "2", "3", "10", "1", "1", "1", "1").propertyDamage);
        // An empty cell, a space or a decimal in an integer cell throws FormatException, so every
        // such cell must hold a whole number.
        Assert.Throws<FormatException>(() => Level("", "player"));
        Assert.Throws<FormatException>(() => new AchievementBonusInfo("1", "", "3", "4", "5", "6", "7"));
        Assert.Throws<FormatException>(() => new ChestBonusInfo("1", "2", "3", " ", "5", "6", "7", "8"));
        Assert.Throws<FormatException>(() => new WeaponUpgradeInfo("1", "2", "3", "10.5", "1", "1", "1", "1"));
    }
}
