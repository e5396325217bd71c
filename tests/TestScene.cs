/*
 * Holds the shared scene helpers for all tests. Empty resets the engine and the CommonUtil statics
 * that would otherwise carry over between tests, and Game builds on Empty. Test parallelization is
 * off for the whole assembly because all tests share these statics and the single engine.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds a game scene in code as Unity would load it: camera, UI panels, player with blood bar,
/// aim, sounds and the scene's start component.
/// </summary>
static class TestScene
{
    /// <summary>
    /// Both fields are replaced on every Game call, so they refer only to the current test's scene.
    /// </summary>
    public static Player player;
    public static GameObject[] uis;

    public static void Empty()
    {
        Engine.Reset();
        CommonUtil.currentWeaponNO = 0;
        CommonUtil.currentValidEnemyCount = 0;
        // The cap is reset to 10 because a test lowers it to 3.
        CommonUtil.MAX_VALID_ENEMY_COUNT = 10;
        CommonUtil.isLevelEnded = false;
        CommonUtil.commonUtilMono = null;
    }

    /// <summary>
    /// Pickups and triggers pass isTrigger true, and solid ground and drums leave it false.
    /// </summary>
    public static GameObject Box(string name, Vector3 pos, Vector3 size, bool isTrigger = false)
    {
        GameObject g = new GameObject(name);
        g.transform.position = pos;
        BoxCollider box = g.AddComponent<BoxCollider>();
        box.size = size;
        box.isTrigger = isTrigger;
        return g;
    }

    public static void Game()
    {
        Empty();
        GameObject cam = new GameObject("Main Camera");
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();

        // All six UI objects start inactive, and the player tests expect uis[2] to switch on when
        // the player is hurt.
        uis = new GameObject[6];
        for (int i = 0; i < uis.Length; i++)
        {
            uis[i] = new GameObject("UI " + i);
            uis[i].SetActive(false);
        }
        new GameObject("UI Root").AddComponent<CameraShiftPreScene>().uis = uis;

        // The player is a box tagged "Player" with a Rigidbody, which Unity needs before it sends
        // trigger events for the pickups.
        GameObject playerObject = Box("Player", Vector3.zero, Vector3.one);
        playerObject.tag = "Player";
        playerObject.AddComponent<Rigidbody>();
        UISlider bar = new GameObject("BloodBar").AddComponent<UISlider>();
        // The player hides this Foreground child when it dies.
        new GameObject("Foreground").transform.parent = bar.transform;
        player = playerObject.AddComponent<Player>();
        player.myBloodBar = bar;
        player.wholeBlood = 500;

        new GameObject("Aim").AddComponent<Aim>();
        GameObject sound = new GameObject("Sound");
        sound.AddComponent<AudioSource>();
        sound.AddComponent<SoundManagerGameScene>();
        GameObject sound3D = new GameObject("Sound3D");
        sound3D.AddComponent<AudioSource>();
        new GameObject("CommonUtil").AddComponent<CommonUtilMono>().commonAudioSource3D = sound3D.AddComponent<CommonAudioSource3D>();
        // One frame runs the components' start-up, so the CommonUtil references are set before a
        // test reads them.
        Engine.RunFrames(1);
    }
}
