/*
 * Exercises the aim-and-invoke gameplay components on the stub engine. Each test builds a scene
 * through TestScene, adds components by hand, advances simulated time with Engine.RunFrames or
 * Engine.RunSeconds, then checks labels, slider progress, collected counts and which objects and
 * components are left. The second assertion block in each test depends on the state left by the
 * first, so the steps within a test must stay in order.
 */
using UnityEngine;
using Xunit;

public class AimTests
{
    [Fact]
    public void CollectingThroughThePanelInvokesAndRemovesTheStuff()
    {
        TestScene.Game();
        GameObject stuff = TestScene.Box("Crate", new Vector3(0, 0, 5), Vector3.one);
        AimCollectableStudff target = stuff.AddComponent<AimCollectableStudff>();
        CameraShiftPreScene.AddUI(5);
        GameObject panel = TestScene.uis[5];
        UISlider slider = new GameObject("Slider").AddComponent<UISlider>();
        slider.transform.parent = panel.transform;
        PanelWaiting waiting = panel.AddComponent<PanelWaiting>();
        AimOpenLock openLock = new GameObject("Lock").AddComponent<AimOpenLock>();
        NPCTalkInvoke talk = new GameObject("Talker").AddComponent<NPCTalkInvoke>();
        // One frame must run before the labels and the button type are checked, because the test
        // asserts them only after the added components have had a frame.
        Engine.RunFrames(1);
        Assert.Equal("Open", openLock.text);
        Assert.Equal("Talk", talk.text);
        Assert.Equal("Collect", target.text);
        Assert.Equal(AimInvokeButton.AimInvokeButtonType.typeStuffCollectable, target.type);

        // The panel collects whatever CommonUtil.collectingStuff points at, so it is set before
        // InitWaitingPanel starts the wait.
        CommonUtil.collectingStuff = stuff;
        waiting.InitWaitingPanel();
        Assert.Equal(Vector3.one, slider.transform.localScale);
        Engine.RunSeconds(1.5f);
        // A value near 0.5 after 1.5 seconds, together with completion by 3.1 seconds, fixes the
        // wait at roughly three seconds; changing the duration breaks both checks.
        Assert.InRange(slider.value, 0.45f, 0.55f);
        Assert.Equal(0, CommonUtil.collectedStuffCount);
        Engine.RunSeconds(1.6f);
        Assert.Equal(1, CommonUtil.collectedStuffCount);
        Assert.True(stuff == null);
        Assert.False(panel.activeSelf);

        waiting.Stop();
        Assert.Equal(Vector3.zero, slider.transform.localScale);
    }

    [Fact]
    public void DialogSetsUpItsTargetsAndGoesAfterAShowing()
    {
        TestScene.Game();
        GameObject npc = new GameObject("Npc");
        npc.transform.position = new Vector3(1, 0, 1);
        GameObject head = TestScene.Box("Head", new Vector3(1, 2, 1), Vector3.one);
        head.transform.parent = npc.transform;
        npc.AddComponent<BoxCollider>();
        AimInvokeDialog dialog = npc.AddComponent<AimInvokeDialog>();
        dialog.speakers = new string[0];
        dialog.isShowQuestionMarkAtFirst = false;
        dialog.valid = false;
        Engine.RunFrames(1);

        AimInvokeStuffConcrete concrete = head.GetComponent<AimInvokeStuffConcrete>();
        Assert.Equal("Talk", concrete.text);
        Assert.Equal(AimInvokeButton.AimInvokeButtonType.typeDialog, concrete.type);
        Assert.Equal("Npc", concrete.topParent);
        Assert.False(concrete.valid);
        Assert.NotNull(npc.GetComponent<AimInvokeStuffConcrete>());
        Transform mark = npc.transform.Find("QuestionMark");
        // The head box sits at y 2, so the mark is expected three units above it, at (1, 5, 1),
        // with one third scale, and hidden because isShowQuestionMarkAtFirst is false.
        Assert.Equal(new Vector3(1, 5, 1), mark.position);
        Assert.Equal(Vector3.one / 3, mark.localScale);
        Assert.False(mark.gameObject.activeSelf);

        dialog.SetValid(true);
        Assert.True(concrete.valid);
        // While isShowedOnce is false, invoking keeps the dialog; only after it is set does the
        // next invoke remove the dialog and both concrete components within a frame.
        dialog.invoke();
        Engine.RunFrames(1);
        Assert.NotNull(npc.GetComponent<AimInvokeDialog>());

        dialog.isShowedOnce = true;
        dialog.invoke();
        Engine.RunFrames(1);
        Assert.True(npc.GetComponent<AimInvokeDialog>() == null);
        Assert.True(head.GetComponent<AimInvokeStuffConcrete>() == null);
        Assert.True(npc.GetComponent<AimInvokeStuffConcrete>() == null);
    }
}
