/*
 * Tests enemy emitters and related components in a scene built by TestScene.Game. Emitter places
 * an object carrying EmitData whose template is an inactive zombie with 100 whole blood. Each
 * emitter type added to that object breeds copies, which the tests count with FindObjectsOfType
 * and compare with CommonUtil.currentValidEnemyCount. The other tests cover the shootable lock,
 * skin choice by type id, and a corpse that rises and is removed.
 */
using UnityEngine;
using Xunit;

public class EnemyTests
{
    static GameObject Template()
    {
        GameObject zombie = new GameObject("Zombie");
        zombie.AddComponent<Enemy>().wholeBlood = 100;
        // The template stays inactive so FindObjectsOfType, which skips inactive objects, does not
        // count it as an enemy.
        zombie.SetActive(false);
        return zombie;
    }

    static GameObject Emitter(Vector3 pos)
    {
        GameObject g = new GameObject("Emitter");
        g.transform.position = pos;
        g.AddComponent<EmitData>().template = Template();
        return g;
    }

    /// <summary>
    /// Counts only active Enemy components, which means bred copies and not the template.
    /// </summary>
    static int Enemies() => Object.FindObjectsOfType(typeof(Enemy)).Length;

    [Fact]
    public void TimedEmitterBreedsOnScheduleThenGoes()
    {
        TestScene.Game();
        GameObject g = Emitter(new Vector3(0, 0, 20));
        EnemyEmitterSingleType emitter = g.AddComponent<EnemyEmitterSingleType>();
        emitter.emitTimingMode = true;
        emitter.firstEmit = 1;
        emitter.emitInterval = 1;
        emitter.wholeGroupCount = 2;
        // With firstEmit 1 and emitInterval 1, there is nothing at 0.9 s, one enemy at 1.1 s and
        // the second at 2.1 s, and wholeGroupCount 2 stops it there.
        Engine.RunSeconds(0.9f);
        Assert.Equal(0, Enemies());
        Engine.RunSeconds(0.2f);
        Assert.Equal(1, Enemies());
        Assert.Equal(1, CommonUtil.currentValidEnemyCount);
        Engine.RunSeconds(0.8f);
        Assert.Equal(1, Enemies());
        Engine.RunSeconds(0.2f);
        Assert.Equal(2, Enemies());
        Enemy bred = (Enemy)Object.FindObjectOfType(typeof(Enemy));
        // A bred copy stands at the emitter's position, takes its blood of 100 from the template's
        // wholeBlood, and is flagged as coming from an emitter.
        Assert.Equal(new Vector3(0, 0, 20), bred.transform.position);
        Assert.Equal(100, bred.blood);
        Assert.True(bred.isFromEmitter);
        // Once its whole group is out, the emitter object is destroyed within two frames.
        Engine.RunFrames(2);
        Assert.True(g == null);
    }

    [Fact]
    public void NaturalEmitterKeepsToTheValidCap()
    {
        TestScene.Game();
        // The cap drops to 3, so a group of 10 stops at 3 after four seconds. Killing one with 100
        // damage lowers the valid count to 2, and within four more seconds the emitter refills to
        // 3.
        CommonUtil.MAX_VALID_ENEMY_COUNT = 3;
        Emitter(Vector3.zero).AddComponent<EnemyEmitterSingleType>().wholeGroupCount = 10;
        Engine.RunSeconds(4);
        Assert.Equal(3, Enemies());
        Enemy enemy = (Enemy)Object.FindObjectOfType(typeof(Enemy));
        enemy.GetHurt(0, StuffHurtable.HurtType.body, 100, true);
        Assert.Equal(2, CommonUtil.currentValidEnemyCount);
        Engine.RunSeconds(4);
        Assert.Equal(3, CommonUtil.currentValidEnemyCount);
        Assert.Equal(3, Enemies());
    }

    [Fact]
    public void SeqEmitterBreedsEachEntryAtItsTime()
    {
        TestScene.Game();
        GameObject g = Emitter(Vector3.zero);
        EnemyEmitterSeq emitter = g.AddComponent<EnemyEmitterSeq>();
        emitter.emitTimingMode = true;
        emitter.enemTypes = new[] { CommonUtil.EnemyType.zombie, CommonUtil.EnemyType.boss };
        // The entries are due at 0.5 s and 1.5 s, so there is one enemy at 1 s and two at 2 s,
        // after which the emitter is removed.
        emitter.times = new[] { 0.5f, 1.5f };
        Engine.RunSeconds(1);
        Assert.Equal(1, Enemies());
        Engine.RunSeconds(1);
        Assert.Equal(2, Enemies());
        Engine.RunFrames(2);
        Assert.True(g == null);
    }

    [Fact]
    public void AreaEmitterPutsEnemiesOnTheGroundInItsRectangle()
    {
        TestScene.Game();
        // The ground box is centred at y -5 and is 1 high, so its top is at -4.5. Every enemy
        // lands there, inside the 20 by 10 rectangle around the emitter at (50, 50), which gives x
        // 40..60 and z 45..55.
        TestScene.Box("Ground", new Vector3(50, -5, 50), new Vector3(100, 1, 100));
        GameObject g = Emitter(new Vector3(50, 10, 50));
        AreaCastRandomPositionEnemyEmitter emitter = g.AddComponent<AreaCastRandomPositionEnemyEmitter>();
        emitter.width = 20;
        emitter.height = 10;
        Engine.RunFrames(1);
        Object[] enemies = Object.FindObjectsOfType(typeof(Enemy));
        // No count is set, yet five enemies appear in one frame, and all five are counted as
        // valid.
        Assert.Equal(5, enemies.Length);
        Assert.Equal(5, CommonUtil.currentValidEnemyCount);
        foreach (Enemy e in enemies)
        {
            Vector3 p = e.transform.position;
            Assert.Equal(-4.5f, p.y, 3);
            Assert.InRange(p.x, 40, 60);
            Assert.InRange(p.z, 45, 55);
        }
    }

    [Fact]
    public void LockIsShotDownAndFacesItsSignToTheCamera()
    {
        TestScene.Game();
        // The camera sits at z -10 facing the lock at the origin, and after one frame the sign's
        // forward is Vector3.back, which turns it toward the camera.
        Camera.main.transform.position = new Vector3(0, 0, -10);
        GameObject g = new GameObject("Lock");
        AttackOpenLock openLock = g.AddComponent<AttackOpenLock>();
        openLock.wholeBlood = 50;
        openLock.appendent = new GameObject("Sign").transform;
        Engine.RunFrames(1);
        Assert.Equal(Vector3.back, openLock.appendent.forward);
        // The first 30 damage on 50 blood leaves the lock standing. The second takes it past zero,
        // and within a frame it is destroyed with the valid enemy count at 0.
        openLock.GetHurt(0, StuffHurtable.HurtType.body, 30, true);
        Engine.RunFrames(1);
        Assert.True(g != null);
        openLock.GetHurt(0, StuffHurtable.HurtType.body, 30, true);
        Engine.RunFrames(1);
        Assert.True(g == null);
        Assert.Equal(0, CommonUtil.currentValidEnemyCount);
    }

    /// <summary>
    /// Each part gets a MeshRenderer so the skin code has materials to swap and tint.
    /// </summary>
    static GameObject Part(string name, Transform parent)
    {
        GameObject g = new GameObject(name);
        g.AddComponent<MeshRenderer>();
        g.transform.parent = parent;
        return g;
    }

    [Fact]
    public void SkinByTypeIdPicksHeadAndTextureAndTints()
    {
        TestScene.Empty();
        GameObject zombie = new GameObject("Zombie");
        ZombieSkinConfig skin = zombie.AddComponent<ZombieSkinConfig>();
        skin.head_a = Part("a", zombie.transform);
        skin.head_b = Part("b", zombie.transform);
        skin.head_c = Part("c", zombie.transform);
        skin.head_d = Part("d", zombie.transform);
        skin.head_e = Part("e", zombie.transform);
        skin.body = Part("body", zombie.transform);
        skin.txts = new Texture2D[9];
        for (int i = 0; i < 9; i++) skin.txts[i] = new Texture2D(4, 4);
        // typeID 8 shows head_b, hides the other heads and puts txts[7] on the body.
        skin.typeID = 8;
        Engine.RunFrames(1);
        Assert.Same(skin.head_b, skin.head);
        Assert.True(skin.head_b.activeSelf);
        Assert.False(skin.head_a.activeSelf);
        Assert.Same(skin.txts[7], skin.body.renderer.material.mainTexture);

        // ChangeColor tints only the chosen head and the body, and the hidden head_a keeps white.
        skin.ChangeColor(Color.red);
        Assert.Equal(Color.red, skin.head_b.renderer.material.color);
        Assert.Equal(Color.red, skin.body.renderer.material.color);
        Assert.Equal(Color.white, skin.head_a.renderer.material.color);
        // SetSkin(9) moves the choice to head_e and hides head_b.
        skin.SetSkin(9);
        Assert.True(skin.head_e.activeSelf);
        Assert.False(skin.head_b.activeSelf);
    }

    [Fact]
    public void CorpseRisesFadesAndGoes()
    {
        TestScene.Empty();
        GameObject g = new GameObject("Corpse");
        g.AddComponent<Animation>();
        Corpse corpse = g.AddComponent<Corpse>();
        corpse.gun = new GameObject("Gun");
        corpse.gs = new[] { Part("skin", g.transform) };
        // goToHeaven(false) hides the gun and plays "tianshi". After ten frames the corpse is at y
        // 1 and its skin alpha is 0.41, and within sixty more frames it is destroyed.
        corpse.goToHeaven(false);
        Assert.False(corpse.gun.activeSelf);
        Assert.True(g.animation.IsPlaying("tianshi"));
        Engine.RunFrames(10);
        Assert.Equal(1, g.transform.position.y, 3);
        Assert.Equal(0.41f, corpse.gs[0].renderer.sharedMaterial.color.a, 3);
        Engine.RunFrames(60);
        Assert.True(g == null);
    }
}
