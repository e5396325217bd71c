/*
 * Tests oil drums and hand mines in the game scene. Drum builds a unit box with a renderer, 30
 * blood and an explosion object, and routes the drum's explode delegate to a callback the test
 * counts.
 */
using UnityEngine;
using Xunit;

public class ExplosiveTests
{
    static OilDrum Drum(Vector3 pos, System.Action onExplode)
    {
        GameObject g = TestScene.Box("Drum", pos, Vector3.one);
        g.AddComponent<MeshRenderer>();
        OilDrum drum = g.AddComponent<OilDrum>();
        drum.wholeBlood = 30;
        drum.explode = new GameObject("Explosion");
        drum.SetOnOilDrumExplodeDelegate(() => onExplode());
        return drum;
    }

    [Fact]
    public void ShotDrumBlowsUpTheNextAndHurtsThePlayer()
    {
        TestScene.Game();
        TestScene.player.transform.position = new Vector3(3, 0, 0);
        int explosions = 0;
        OilDrum first = Drum(new Vector3(10, 0, 0), () => explosions++);
        OilDrum second = Drum(new Vector3(15, 0, 0), () => explosions++);
        Engine.RunFrames(1);

        // 7.8 damage on 30 blood leaves 23, so the fractional part of the hit does not count. The
        // drum flashes cyan and is white again within 0.2 s.
        first.GetHurt(0, StuffHurtable.HurtType.body, 7.8f, true);
        Assert.Equal(23, first.blood);
        Assert.Equal(Color.cyan, first.renderer.material.color);
        Engine.RunSeconds(0.2f);
        Assert.Equal(Color.white, first.renderer.material.color);

        // Two hits of 40 blow up the first drum, and within 0.5 s the second drum five units away
        // goes too. Both explosions are counted, and the player at x 3 drops from 500 to 450.
        first.GetHurt(0, StuffHurtable.HurtType.body, 40, true);
        first.GetHurt(0, StuffHurtable.HurtType.body, 40, true);
        Engine.RunSeconds(0.5f);
        Assert.Equal(2, explosions);
        Assert.True(first == null);
        Assert.True(second == null);
        Assert.Equal(450, TestScene.player.blood);
    }

    [Fact]
    public void ThrownMineExplodesAfterThreeSeconds()
    {
        TestScene.Game();
        GameObject g = new GameObject("Mine");
        g.transform.position = new Vector3(0, 0, 10);
        g.AddComponent<Rigidbody>();
        HandMine mine = g.AddComponent<HandMine>();
        mine.explode = new GameObject("Explosion");
        GameObject target = new GameObject("Zombie");
        target.transform.position = new Vector3(0, 0, 28);
        Enemy enemy = target.AddComponent<Enemy>();
        enemy.InitEnemy(1000, 1);
        Engine.RunFrames(1);

        // Thrown toward z 50, the mine is past z 20 and has not yet hurt the enemy at 2.9 s. By
        // 3.1 s it is gone, the enemy has dropped from 1000 to 200, and the player at the origin
        // keeps 500.
        mine.thrown(new Vector3(0, 0, 50));
        Engine.RunSeconds(2.9f);
        Assert.True(g.transform.position.z > 20);
        Assert.Equal(1000, enemy.blood);
        Engine.RunSeconds(0.2f);
        Assert.True(g == null);
        Assert.Equal(200, enemy.blood);
        Assert.Equal(500, TestScene.player.blood);

        GameObject g2 = new GameObject("Mine2");
        g2.AddComponent<Rigidbody>();
        // thrown2 from the origin puts the mine straight at (1, 1, 2), and it is gone within 2.1
        // s.
        g2.AddComponent<HandMine>().thrown2(Vector3.zero);
        Assert.Equal(new Vector3(1, 1, 2), g2.transform.position);
        Engine.RunSeconds(2.1f);
        Assert.True(g2 == null);
    }
}
