/*
 * Builds a whole scene in code, then moves the player through it frame by frame and logs what
 * changed. The scene holds a camera, six hidden UI panels, a tagged player with a health bar, an
 * aim, two sound sources, an oil drum, pickups at rising z, a gather port and an enemy emitter
 * with an inactive zombie template. CommonUtilMono is added last because its Awake runs inside
 * AddComponent. That Awake looks up the tagged player, the Aim and the sound manager and loads the
 * weapon table into CommonUtil's statics. After one frame, Walk moves the player past each object
 * in turn, with the drum hit twice and seconds run between stages. Each stage logs health, ammo,
 * gun, enemy count or level state, read back from the player and CommonUtil.
 */
using UnityEngine;

/// <summary>
/// Does the engine's part: builds a game scene in code as Unity would load it, walks the player
/// through it while the loop runs, and prints what the game's own scripts did.
/// </summary>
static class Program
{
    /// <summary>
    /// Makes a named, active object at pos with one BoxCollider, solid or trigger as asked: the
    /// player and drum are solid, and the pickups and gather port are triggers.
    /// </summary>
    static GameObject Place(string name, Vector3 pos, bool isTrigger)
    {
        GameObject g = new GameObject(name);
        g.transform.position = pos;
        BoxCollider box = g.AddComponent<BoxCollider>();
        box.isTrigger = isTrigger;
        return g;
    }

    static void Walk(Player player, float toZ)
    {
        // The transform moves directly, 0.2 units along z, with one frame after each step, so
        // every loop phase and coroutine sees each position. From z 0 to 4 this takes about 20
        // frames. If toZ is not above the current z, no frame runs at all.
        while (player.transform.position.z < toZ)
        {
            player.transform.position += Vector3.forward * 0.2f;
            Engine.RunFrames(1);
        }
    }

    static void Main()
    {
        GameObject cam = new GameObject("Main Camera");
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        // Six panels, all inactive, that CameraShiftPreScene shows or hides by index.
        GameObject[] uis = new GameObject[6];
        for (int i = 0; i < uis.Length; i++)
        {
            uis[i] = new GameObject("UI " + i);
            uis[i].SetActive(false);
        }
        // AddComponent runs Awake at once, which sets instance here; uis is filled right after,
        // before any AddUI can read it.
        new GameObject("UI Root").AddComponent<CameraShiftPreScene>().uis = uis;

        GameObject playerObject = Place("Player", Vector3.zero, false);
        // The tag must be set before CommonUtilMono is added, because its Awake finds the player
        // with FindWithTag("Player").
        playerObject.tag = "Player";
        playerObject.AddComponent<Rigidbody>();
        UISlider bar = new GameObject("BloodBar").AddComponent<UISlider>();
        new GameObject("Foreground").transform.parent = bar.transform;
        Player player = playerObject.AddComponent<Player>();
        player.myBloodBar = bar;
        player.wholeBlood = 500;
        new GameObject("Aim").AddComponent<Aim>();
        GameObject sound = new GameObject("SoundManager");
        sound.AddComponent<AudioSource>();
        SoundManagerGameScene soundManager = sound.AddComponent<SoundManagerGameScene>();
        soundManager.audioClipToolBloodDrug = new AudioClip { name = "bloodDrug" };
        soundManager.audioClipGetBulletHolder = new AudioClip { name = "bulletHolder" };
        GameObject sound3D = new GameObject("Sound3D");
        sound3D.AddComponent<AudioSource>();

        OilDrum drum = Place("OilDrum", new Vector3(3, 0, 6), false).AddComponent<OilDrum>();
        drum.wholeBlood = 40;
        drum.explode = new GameObject("Explosion");
        drum.explode.SetActive(false);
        drum.audioClipOilDrumExplode = new AudioClip { name = "oilDrumExplode" };
        drum.SetOnOilDrumExplodeDelegate(() => Debug.Log("The oil drum exploded at " + Time.time.ToString("f2") + " s"));
        Place("BloodDrug", new Vector3(0, 0, 12), true).AddComponent<BloodDrug>();
        Place("BulletSupply", new Vector3(0, 0, 16), true).AddComponent<BulletSupply>();
        GameObject gun = Place("GunCollectable", new Vector3(0, 0, 20), true);
        gun.AddComponent<MeshRenderer>();
        gun.AddComponent<GunCollectable>().GunNo = 2;
        Place("GatherPort", new Vector3(0, 0, 26), true).AddComponent<GatherPort>().resultTimeDelay = 0.5f;

        GameObject zombie = new GameObject("Zombie");
        zombie.AddComponent<Enemy>().wholeBlood = 100;
        // The template is deactivated before any frame runs, so its own Enemy never gets Start or
        // Update. BreedEnemy activates each copy it makes.
        zombie.SetActive(false);
        GameObject emitterObject = new GameObject("EnemyEmitter");
        emitterObject.transform.position = new Vector3(10, 0, 30);
        emitterObject.AddComponent<EmitData>().template = zombie;
        EnemyEmitterSingleType emitter = emitterObject.AddComponent<EnemyEmitterSingleType>();
        emitter.emitTimingMode = true;
        emitter.firstEmit = 0.5f;
        emitter.emitInterval = 0.5f;
        emitter.wholeGroupCount = 3;

        // Added last: its Awake, run inside this AddComponent, needs the tagged player, the Aim
        // and the SoundManagerGameScene to exist already, and it zeroes the counters.
        new GameObject("CommonUtil").AddComponent<CommonUtilMono>().commonAudioSource3D = sound3D.AddComponent<CommonAudioSource3D>();
        // The first frame calls Start on every enabled behaviour before the weapon entry at
        // currentWeaponNO is read.
        Engine.RunFrames(1);
        Weapon w = CommonUtil.weaponObj.weaponInfos[CommonUtil.currentWeaponNO];
        Debug.Log("Start: health " + player.blood + ", gun " + w.outterName + ", bullets " + w.currentBulletCount + ", holders " + w.currentBulletHolderCount);

        Walk(player, 4);
        for (int i = 0; i < 2; i++)
        {
            // Two hits of 25 come to 50, more than the 40 set as the drum's wholeBlood above.
            drum.GetHurt(0, StuffHurtable.HurtType.body, 25, true);
            Debug.Log("The drum took a hit: drum health " + drum.blood);
        }
        // RunSeconds rounds 0.5 / 0.02 to 25 frames.
        Engine.RunSeconds(0.5f);
        Debug.Log("After the blast: health " + player.blood + " (" + player.GetBloodRatio() + "%)");

        Walk(player, 13);
        Debug.Log("After the blood drug: health " + player.blood);
        Walk(player, 17);
        w = CommonUtil.weaponObj.weaponInfos[CommonUtil.currentWeaponNO];
        Debug.Log("After the bullet supply: bullets " + w.currentBulletCount + ", holders " + w.currentBulletHolderCount);
        Walk(player, 21);
        Debug.Log("After the gun collectable: current gun " + CommonUtil.currentWeaponNO + " (" + CommonUtil.weaponObj.weaponInfos[CommonUtil.currentWeaponNO].outterName + ")");
        Walk(player, 26);
        // RunSeconds(1) runs 50 frames.
        Engine.RunSeconds(1);
        // Each copy made by BreedEnemy adds one, and each bred Enemy that dies takes one away.
        Debug.Log("Enemies bred: " + CommonUtil.currentValidEnemyCount);
        // CommonUtil.EndLevel sets both values, and CommonUtilMono.Awake resets isLevelEnded to
        // false.
        Debug.Log("Level ended: " + CommonUtil.isLevelEnded + ", won: " + PanelSummary.isWin);
    }
}
