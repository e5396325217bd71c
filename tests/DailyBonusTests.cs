/*
 * Tests the daily bonus panel. Panel builds a CameraShiftUI head with gold and diamond labels and
 * ten widget objects, with the panel on the last one. It then adds seven tiles, each with lock,
 * icon, frame and check sprites and day and count labels, runs one frame, and calls GetBonusCount
 * so the tiles show their state. The tests claim tiles and then read PlayerPrefs and the tile
 * sprites. MoveStoredDayBack stands in for a day passing, so no test has to wait.
 */
using UnityEngine;
using Xunit;

public class DailyBonusTests
{
    static UISprite Sprite(GameObject tile, string name)
    {
        // Each sprite is parented under its tile, so it sits inside that tile's hierarchy.
        GameObject g = new GameObject(name);
        g.transform.parent = tile.transform;
        return g.AddComponent<UISprite>();
    }

    static PanelDailyBonus Panel(out GameObject[] widgets)
    {
        TestScene.Game();
        CameraShiftUI head = new GameObject("Head").AddComponent<CameraShiftUI>();
        head.labelGold = new GameObject("Gold").AddComponent<UILabel>();
        head.labelDiamond = new GameObject("Diamond").AddComponent<UILabel>();
        // The panel goes on index 9, and the first test watches that object to see the panel
        // close.
        widgets = new GameObject[10];
        for (int i = 0; i < widgets.Length; i++) widgets[i] = new GameObject("Widget " + i);
        head.uiWidgets = widgets;
        PanelDailyBonus panel = widgets[9].AddComponent<PanelDailyBonus>();
        panel.itemDailtBonus = new ItemDailyBonus[7];
        for (int i = 0; i < 7; i++)
        {
            GameObject tile = new GameObject("Tile " + i);
            ItemDailyBonus item = tile.AddComponent<ItemDailyBonus>();
            item.spriteLock = Sprite(tile, "Lock");
            item.spriteIcon = Sprite(tile, "Icon");
            item.spriteFrame = Sprite(tile, "Frame");
            item.spriteCheckMark = Sprite(tile, "Check");
            item.labelDay = new GameObject("Day").AddComponent<UILabel>();
            item.labelCount = new GameObject("Count").AddComponent<UILabel>();
            panel.itemDailtBonus[i] = item;
        }
        // One frame lets the new components run their start-up before GetBonusCount fills the
        // tiles.
        Engine.RunFrames(1);
        panel.GetBonusCount();
        return panel;
    }

    static void MoveStoredDayBack()
    {
        // Lowering the stored day by one makes the last claim look a day old, so the next refresh
        // or claim treats a new day as due.
        PlayerPrefs.SetInt("DailyBonusDay", PlayerPrefs.GetInt("DailyBonusDay") - 1);
    }

    [Fact]
    public void FirstClaimPaysGoldMarksTheTileAndCloses()
    {
        PanelDailyBonus panel = Panel(out GameObject[] widgets);
        ItemDailyBonus[] items = panel.itemDailtBonus;
        // Before any claim, tile 0 shows day 1, a count of 2000, the "jinbi" icon and a green
        // label, while tile 1 shows its weapon name and stays locked.
        Assert.Equal("Day 1", items[0].labelDay.text);
        Assert.Equal("2000", items[0].labelCount.text);
        Assert.Equal("jinbi", items[0].spriteIcon.spriteName);
        Assert.Equal("Assault Rifle", items[1].labelCount.text);
        Assert.Equal(Constant.colorGreen, items[0].labelDay.color);
        Assert.True(items[1].spriteLock.enabled);

        // A claim on the locked tile leaves the value under "3" at 0, so only the due tile pays.
        panel.ClaimBonus(items[1].gameObject);
        Assert.Equal(0, PlayerPrefs.GetInt("3"));
        panel.ClaimBonus(items[0].gameObject);
        Assert.Equal(2000, PlayerPrefs.GetInt("3"));
        Assert.Equal("2000", CameraShiftUI.instance.labelGold.text);
        Assert.True(items[0].spriteCheckMark.enabled);
        Assert.True(items[1].spriteLock.enabled);
        // Right after a claim the panel object is still active, and one second later it is
        // inactive.
        Assert.True(widgets[9].activeSelf);
        Engine.RunSeconds(1);
        Assert.False(widgets[9].activeSelf);

        // Claiming again on the same day pays nothing and leaves the count at 1.
        panel.ClaimBonus(items[0].gameObject);
        panel.ClaimBonus(items[1].gameObject);
        Assert.Equal(2000, PlayerPrefs.GetInt("3"));
        Assert.Equal(1, PlayerPrefs.GetInt("DailyBonusCount"));
    }

    [Fact]
    public void LaterDayPaysTheWeaponThenGoldOnceOwned()
    {
        PanelDailyBonus panel = Panel(out GameObject[] widgets);
        ItemDailyBonus[] items = panel.itemDailtBonus;
        panel.ClaimBonus(items[0].gameObject);
        MoveStoredDayBack();
        panel.GetBonusCount();
        // After the day is moved back and the panel is refreshed, tile 1 is unlocked and not yet
        // checked.
        Assert.False(items[1].spriteLock.enabled);
        Assert.False(items[1].spriteCheckMark.enabled);

        panel.ClaimBonus(items[1].gameObject);
        // Claiming day 2 while the weapon is not owned sets the flag keyed "9" plus the weapon ID
        // and stores the ID under "82", leaving "3" at 2000.
        Assert.True(CommonUtil.GetPlayerPrefsBool("9" + Constant.dailyBonusWeaponID, false));
        Assert.Equal(Constant.dailyBonusWeaponID, PlayerPrefs.GetInt("82"));
        Assert.Equal(2000, PlayerPrefs.GetInt("3"));

        // With the count set to 8 and the day moved back again, tile 1 pays countGoldBonusDay2
        // because the weapon is now owned, and the count becomes 9.
        PlayerPrefs.SetInt("DailyBonusCount", 8);
        MoveStoredDayBack();
        panel.ClaimBonus(items[1].gameObject);
        Assert.Equal(2000 + panel.countGoldBonusDay2, PlayerPrefs.GetInt("3"));
        Assert.Equal(9, PlayerPrefs.GetInt("DailyBonusCount"));
    }
}
