/*
 * Tests scene helpers outside combat: the area generator, two crosshair kinds, the home scene's
 * touch spin and start button, and two timers that activate objects. Each test sets up only what
 * its component reads, most of them on an empty scene.
 */
using UnityEngine;
using Xunit;

public class SceneFlowTests
{
    [Fact]
    public void GeneratorDropsCopiesOnTheGroundWithinItsArea()
    {
        TestScene.Empty();
        // The ground's top is at -4.5. Six copies of the tree become children of the generator,
        // each at y -3.5 within x -10..10 and z -5..5.
        TestScene.Box("Ground", new Vector3(0, -5, 0), new Vector3(100, 1, 100));
        GameObject stuff = new GameObject("Tree");
        GameObject g = new GameObject("Generator");
        g.transform.position = new Vector3(0, 10, 0);
        AreaCastRandomPositionGenerator generator = g.AddComponent<AreaCastRandomPositionGenerator>();
        generator.stuff = stuff;
        generator.width = 20;
        generator.height = 10;
        generator.count = 6;
        Engine.RunFrames(1);
        Assert.Equal(6, g.transform.childCount);
        for (int i = 0; i < g.transform.childCount; i++)
        {
            Vector3 p = g.transform.GetChild(i).position;
            Assert.Equal(-3.5f, p.y, 3);
            Assert.InRange(p.x, -10, 10);
            Assert.InRange(p.z, -5, 5);
        }
    }

    [Fact]
    public void CrossHairShakeWidensThenReturnsToRest()
    {
        TestScene.Empty();
        CrossHair2 crossHair = new GameObject("CrossHair").AddComponent<CrossHair2>();
        crossHair.left = new GameObject("Left").AddComponent<UISprite>();
        crossHair.right = new GameObject("Right").AddComponent<UISprite>();
        crossHair.up = new GameObject("Up").AddComponent<UISprite>();
        crossHair.down = new GameObject("Down").AddComponent<UISprite>();
        // Only the left arm is given a rest offset of -10, to show that the shake returns each arm
        // to where it started.
        crossHair.left.transform.localPosition = new Vector3(-10, 0, 0);
        Engine.RunFrames(1);

        // Four frames after xShake, the left arm is 16 further out at -26 and the down arm is at
        // -16. Six frames later the arms are back at rest.
        crossHair.xShake();
        Engine.RunFrames(4);
        Assert.Equal(new Vector3(-26, 0, 0), crossHair.left.transform.localPosition);
        Assert.Equal(new Vector3(0, -16, 0), crossHair.down.transform.localPosition);
        Engine.RunFrames(6);
        Assert.Equal(new Vector3(-10, 0, 0), crossHair.left.transform.localPosition);
        Assert.Equal(Vector3.zero, crossHair.up.transform.localPosition);
    }

    [Fact]
    public void CrossHairKickTweensUpThenToTheOppositeOffset()
    {
        TestScene.Empty();
        CrossHair crossHair = new GameObject("CrossHair").AddComponent<CrossHair>();
        crossHair.left = new GameObject("Left").AddComponent<UISprite>();
        crossHair.right = new GameObject("Right").AddComponent<UISprite>();
        crossHair.up = new GameObject("Up").AddComponent<UISprite>();
        crossHair.down = new GameObject("Down").AddComponent<UISprite>();
        Engine.RunFrames(1);

        // xShake pushes the left arm to -40 at once. After seven frames the whole crosshair is at
        // y 70 with the arm back at zero, and three frames later it is at y -70.
        crossHair.xShake();
        Assert.Equal(new Vector3(-40, 0, 0), crossHair.left.transform.localPosition);
        Engine.RunFrames(7);
        Assert.Equal(new Vector3(0, 70, 0), crossHair.transform.localPosition);
        Assert.Equal(Vector3.zero, crossHair.left.transform.localPosition);
        Engine.RunFrames(3);
        Assert.Equal(new Vector3(0, -70, 0), crossHair.transform.localPosition);
    }

    [Fact]
    public void HomeStartButtonLoadsPreSceneAndADragSpins()
    {
        TestScene.Empty();
        // HomeScene is given objects under these names, with the start panel under "UI Root".
        GameObject root = new GameObject("UI Root");
        GameObject start = new GameObject("Panel PanelTextureStart");
        start.transform.parent = root.transform;
        new GameObject("SpritePickWeapon");
        HomeScene home = new GameObject("Home").AddComponent<HomeScene>();
        Engine.RunFrames(1);

        // One moved touch with an x delta of 30 turns the home object 30 degrees about y.
        Engine.SetTouches(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(30, 0) });
        Engine.RunFrames(1);
        Engine.SetTouches();
        Assert.Equal(30, home.transform.eulerAngles.y, 2);

        // Clicking the start panel loads "PreScene", and the home object is destroyed on the next
        // frame.
        start.SendMessage("OnClick");
        Assert.Equal("PreScene", Application.loadedLevelName);
        Engine.RunFrames(1);
        Assert.True(home == null);
    }

    [Fact]
    public void TimersWakeTheirObjects()
    {
        TestScene.Game();
        GameObject timed = new GameObject("Timed");
        // The timer deactivates its object in the first frame and activates it once activeTime of
        // 1 s has passed: still off at 0.9 s, on by 1.1 s.
        timed.AddComponent<ValidTimer>().activeTime = 1;
        Engine.RunFrames(1);
        Assert.False(timed.activeSelf);
        Engine.RunSeconds(0.9f);
        Assert.False(timed.activeSelf);
        Engine.RunSeconds(0.2f);
        Assert.True(timed.activeSelf);

        GameObject sleeper = new GameObject("Sleeper");
        sleeper.SetActive(false);
        GameObject awaker = new GameObject("Awaker");
        // With 30 frames set, the sleeper is still inactive after 30 frames and active on the
        // 31st, and the awaker destroys itself.
        awaker.AddComponent<GameObjectAwaker>().SetValues(sleeper, 30);
        Engine.RunFrames(30);
        Assert.False(sleeper.activeSelf);
        Engine.RunFrames(1);
        Assert.True(sleeper.activeSelf);
        Assert.True(awaker == null);
    }
}
