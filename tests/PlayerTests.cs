/*
 * Tests the player's blood and the objects the player passes through. WalkTo moves the player
 * forward 0.25 per frame, so the trigger boxes placed along z fire in order. The first test covers
 * damage, healing and death. The second walks through pickups, triggers and deadly water. The
 * third checks that GatherPort counts distinct arrivals before it ends the level.
 */
using UnityEngine;
using Xunit;

public class PlayerTests
{
    [Fact]
    public void HurtHealAndDeathEndTheLevelOnce()
    {
        TestScene.Game();
        Player player = TestScene.player;
        // InitBlood(5) gives 500 whole blood.
        player.InitBlood(5);
        Assert.Equal(500, player.wholeBlood);

        // 100.9 damage takes 500 to 400 with the fraction dropped, so the bar reads 0.8 and the
        // ratio reads 80.
        player.ApplyDamage(0, 100.9f);
        Assert.Equal(400, player.blood);
        Assert.Equal(0.8f, player.myBloodBar.value, 4);
        Assert.Equal(80, player.GetBloodRatio());
        // Being hurt turns on uis[2], and it turns off again within 0.1 s.
        Assert.True(TestScene.uis[2].activeSelf);
        Engine.RunSeconds(0.1f);
        Assert.False(TestScene.uis[2].activeSelf);

        // Adding 300 at 400 stops at the 500 cap.
        player.AddBlood(300);
        Assert.Equal(500, player.blood);

        // 600 damage stops at 0, ends the level as a loss with the killed-by-zombie reason, and
        // hides the bar's Foreground child.
        player.GetHurt(0, StuffHurtable.HurtType.body, 600, true);
        Assert.Equal(0, player.blood);
        Assert.True(CommonUtil.isLevelEnded);
        Assert.False(PanelSummary.isWin);
        Assert.Equal(PanelSummary.FailReason.youWereKilledByZombie, PanelSummary.failReason);
        Assert.False(player.myBloodBar.transform.Find("Foreground").gameObject.activeSelf);

        // With the flag cleared by hand, a further hit on the dead player does not end the level
        // again.
        CommonUtil.isLevelEnded = false;
        player.GetHurt(0, StuffHurtable.HurtType.body, 10, true);
        Assert.False(CommonUtil.isLevelEnded);
    }

    static void WalkTo(float z)
    {
        // The loop steps at least once past z, so every trigger up to z has been entered.
        while (TestScene.player.transform.position.z < z)
        {
            TestScene.player.transform.position += Vector3.forward * 0.25f;
            Engine.RunFrames(1);
        }
    }

    [Fact]
    public void PlayerWalksThroughPickUps()
    {
        TestScene.Game();
        Player player = TestScene.player;
        // Damage of 300 leaves 200 blood, so the drug's refill to 500 is visible.
        player.ApplyDamage(0, 300);
        GameObject drug = TestScene.Box("Drug", new Vector3(0, 0, 3), Vector3.one, true);
        drug.AddComponent<BloodDrug>();
        TestScene.Box("Supply", new Vector3(0, 0, 6), Vector3.one, true).AddComponent<BulletSupply>();
        GameObject gun = TestScene.Box("Gun", new Vector3(0, 0, 9), Vector3.one, true);
        gun.AddComponent<MeshRenderer>();
        gun.AddComponent<GunCollectable>().GunNo = 3;
        TestScene.Box("Crate", new Vector3(0, 0, 12), Vector3.one, true).AddComponent<UserInteractiveStudff>();
        int callbacks = 0;
        TestScene.Box("Invoker", new Vector3(0, 0, 14), Vector3.one, true).AddComponent<CollideInvoker>().SetMyDelegate(() => callbacks++);
        GameObject hidden = new GameObject("Hidden");
        hidden.SetActive(false);
        TestScene.Box("Trigger", new Vector3(0, 0, 16), Vector3.one, true).AddComponent<ColliderTrigger>().gameObjects = new[] { hidden };
        TestScene.Box("Water", new Vector3(0, 0, 18), Vector3.one, true).AddComponent<WaterDeadly>();
        // After one frame, GunNo 3 has spawned a "Sniper(Clone)" child and turned off the box's
        // own renderer.
        Engine.RunFrames(1);
        Assert.NotNull(gun.transform.Find("Sniper(Clone)"));
        Assert.False(gun.GetComponent<MeshRenderer>().enabled);

        WalkTo(3.5f);
        Assert.Equal(500, player.blood);
        Assert.True(drug == null);

        // All weapons are emptied so the supply's refill shows: the pistol's bullets and every
        // weapon's holders come back full.
        foreach (Weapon w in CommonUtil.weaponObj.weaponInfos)
        {
            w.currentBulletHolderCount = 0;
            w.currentBulletCount = 0;
        }
        WalkTo(6.5f);
        Weapon pistol = CommonUtil.weaponObj.weaponInfos[0];
        Assert.Equal(pistol.maxBulletCount, pistol.currentBulletCount);
        Assert.All(CommonUtil.weaponObj.weaponInfos, w => Assert.Equal(w.maxBulletHolderCount, w.currentBulletHolderCount));

        WalkTo(9.5f);
        // Touching the gun switches to weapon 3 without ending the level.
        Assert.Equal(3, CommonUtil.currentWeaponNO);
        Assert.False(CommonUtil.isLevelEnded);

        WalkTo(16.5f);
        // The crate adds one collected item, the invoker runs its delegate once, and the trigger
        // activates the hidden object, all without ending the level.
        Assert.Equal(1, CommonUtil.collectedStuffCount);
        Assert.Equal(1, callbacks);
        Assert.True(hidden.activeSelf);
        Assert.False(CommonUtil.isLevelEnded);

        WalkTo(18.5f);
        // Entering the water ends the level with the drowning reason.
        Assert.True(CommonUtil.isLevelEnded);
        Assert.Equal(PanelSummary.FailReason.youWereDrownedByDeadlyWater, PanelSummary.failReason);
    }

    [Fact]
    public void GatherPortCountsDistinctArrivalsAndReportsAfterDelay()
    {
        TestScene.Game();
        // A 4-unit trigger at z 5 needs countOfTrigger 2 arrivals and reports after a 1 s delay,
        // and the friend is tagged "Player" so it counts as a second arrival.
        GameObject port = TestScene.Box("Port", new Vector3(0, 0, 5), new Vector3(4, 4, 4), true);
        GatherPort gather = port.AddComponent<GatherPort>();
        gather.countOfTrigger = 2;
        gather.resultTimeDelay = 1;
        int callbacks = 0;
        gather.SetMyDelegate(() => callbacks++);
        GameObject friend = TestScene.Box("Friend", new Vector3(0, 0, 20), Vector3.one);
        friend.tag = "Player";
        Engine.RunFrames(1);

        // The player enters, leaves and enters again. The delegate runs on each arrival, twice in
        // all, but one object arriving twice does not end the level.
        TestScene.player.transform.position = new Vector3(0, 0, 5);
        Engine.RunFrames(1);
        TestScene.player.transform.position = Vector3.zero;
        Engine.RunFrames(1);
        TestScene.player.transform.position = new Vector3(0, 0, 5);
        Engine.RunSeconds(2);
        Assert.Equal(2, callbacks);
        Assert.False(CommonUtil.isLevelEnded);

        friend.transform.position = new Vector3(0, 0, 5);
        // The friend is a second distinct arrival, so the level ends between 0.8 s and 1.2 s later
        // as a win, and the port is destroyed.
        Engine.RunSeconds(0.8f);
        Assert.False(CommonUtil.isLevelEnded);
        Engine.RunSeconds(0.4f);
        Assert.True(CommonUtil.isLevelEnded);
        Assert.True(PanelSummary.isWin);
        Assert.True(port == null);
    }
}
