/*
 * Chooses a zombie's look from a numeric id. SetSkinReal turns typeID into zombieType, hides all
 * five head variants, then shows one head and puts the same texture from txts on both head and
 * body. ChangeColor tints the visible head and the body, and skips the work when the colour has
 * not changed. SetSkin can be called before or after Start, and each call re-applies the skin.
 */
using UnityEngine;

/// <summary>
/// 僵尸皮肤
/// </summary>
public class ZombieSkinConfig : SkinConfig
{
    public enum ZombieType
    {
        zombie_1,
        zombie_2,
        zombie_3,
        zombie_4,
        zombie_5,
        zombie_6,
        zombie_7,
        zombie_8,
        zombie_9,
    }

    public ZombieType zombieType = ZombieType.zombie_1;
    /// <summary>
    /// -1 means "no id given": SetSkinReal then keeps zombieType as set in the inspector.
    /// </summary>
    public int typeID = -1;
    public GameObject head_a = null;
    public GameObject head_b = null;
    public GameObject head_c = null;
    public GameObject head_d = null;
    public GameObject head_e = null;
    public GameObject head = null;
    public GameObject body = null;

    public Texture2D[] txts = null;

    /// <summary>
    /// Applies the skin once on start, so an inspector-set zombieType or a typeID set before Start
    /// takes effect.
    /// </summary>
    void Start()
    {
        SetSkinReal();
    }

    /// <summary>
    /// Stores the id first because SetSkinReal reads typeID rather than taking a parameter.
    /// </summary>
    public void SetSkin(int id)
    {
        this.typeID = id;
        SetSkinReal();
    }

    public void SetSkinReal()
    {
        if (typeID != -1)
        {
            // Ids 1 to 9 map to zombie_1 to zombie_9. Any other id, such as 0 or 12, leaves
            // zombieType as it was.
            switch (typeID)
            {
                case 1:
                    this.zombieType = ZombieType.zombie_1;
                    break;
                case 2:
                    this.zombieType = ZombieType.zombie_2;
                    break;
                case 3:
                    this.zombieType = ZombieType.zombie_3;
                    break;
                case 4:
                    this.zombieType = ZombieType.zombie_4;
                    break;
                case 5:
                    this.zombieType = ZombieType.zombie_5;
                    break;
                case 6:
                    this.zombieType = ZombieType.zombie_6;
                    break;
                case 7:
                    this.zombieType = ZombieType.zombie_7;
                    break;
                case 8:
                    this.zombieType = ZombieType.zombie_8;
                    break;
                case 9:
                    this.zombieType = ZombieType.zombie_9;
                    break;
            }
        }

        // All head variants are hidden first, so only the one chosen below stays visible after a
        // re-skin.
        head_a.active = false;
        head_b.active = false;
        head_c.active = false;
        head_d.active = false;
        head_e.active = false;
        // Variants 1, 2, 3, 5, 6 and 7 use head_a, 4 uses head_c, 8 uses head_b and 9 uses head_e.
        // Texture index is the variant number minus one, so txts needs at least nine entries: for
        // zombie_9 it reads txts[8].
        switch (zombieType)
        {
            case ZombieType.zombie_1:
                head = head_a;
                // Head and body share one texture, so each txts entry must cover both meshes.
                head.renderer.material.mainTexture = txts[0];
                body.renderer.material.mainTexture = txts[0];
                break;
            case ZombieType.zombie_2:
                head = head_a;
                head.renderer.material.mainTexture = txts[1];
                body.renderer.material.mainTexture = txts[1];
                break;
            case ZombieType.zombie_3:
                head = head_a;
                head.renderer.material.mainTexture = txts[2];
                body.renderer.material.mainTexture = txts[2];
                break;
            case ZombieType.zombie_4:
                head = head_c;
                head.renderer.material.mainTexture = txts[3];
                body.renderer.material.mainTexture = txts[3];
                break;
            case ZombieType.zombie_5:
                head = head_a;
                head.renderer.material.mainTexture = txts[4];
                body.renderer.material.mainTexture = txts[4];
                break;
            case ZombieType.zombie_6:
                head = head_a;
                head.renderer.material.mainTexture = txts[5];
                body.renderer.material.mainTexture = txts[5];
                break;
            case ZombieType.zombie_7:
                head = head_a;
                head.renderer.material.mainTexture = txts[6];
                body.renderer.material.mainTexture = txts[6];
                break;
            case ZombieType.zombie_8:
                head = head_b;
                head.renderer.material.mainTexture = txts[7];
                body.renderer.material.mainTexture = txts[7];
                break;
            case ZombieType.zombie_9:
                head = head_e;
                head.renderer.material.mainTexture = txts[8];
                body.renderer.material.mainTexture = txts[8];
                break;
            // Reached only for enum values outside the nine names, and then looks like zombie_1.
            default:
                head = head_a;
                head.renderer.material.mainTexture = txts[0];
                body.renderer.material.mainTexture = txts[0];
                break;
        }
        // head is always set by the switch, so exactly one variant ends up visible.
        head.active = true;

    }

    /// <summary>
    /// colorNow is inherited state. Comparing against it first skips the repeated tint work when
    /// the same colour is requested again.
    /// </summary>
    public override void ChangeColor(Color color)
    {
        if (this.colorNow == color)
            return;
        // The colour is recorded before the tint is applied.
        this.colorNow = color;

        // The head is tinted only when it is set and visible, so ChangeColor before the first
        // SetSkinReal still tints the body.
        if (head != null && head.active)
        {
            CommonUtil.ChangeColor(color, head.transform);
        }
        // body is not null-checked, so it must be assigned before ChangeColor runs.
        CommonUtil.ChangeColor(color, body.transform);
    }

}
