/*
 * Holds one weapon's combat and shop stats, parsed from text columns by the constructor. The clip
 * and holder counts start full, so a new Weapon is ready to fire.
 */
using System;

[Serializable]
public class Weapon
{
    public int id;
    public int type;
    public String modelName;     // 模型的名字
    public Boolean isSupportSnipe;
    public float range;          // 射程
    public float minimalAttackInterval;   // 两发子弹之间的最小时间间隔
    public float power;          // 攻击力
    /// <summary>
    /// The constructor always overwrites this 1.0 default.
    /// </summary>
    public float bulletsCountPerShoot = 1.0f;  // 每次射击发射的子弹数量
    public int maxBulletCount;   // 每个弹夹的子弹数量
    public float precision;      // 精度，这个是指用来计算子弹射出后实际偏离准心的值
    public float reloadTime;     // 换子弹时两个弹夹的换弹时间
    public int maxBulletHolderCount;     // 最多装载的弹夹数量
    public int currentBulletCount;       // 当前弹夹子弹数量
    public int currentBulletHolderCount;     // 当前弹夹数量
    public float weight;
    public float criticalDamageValue;        // 爆头伤害值
    public float criticalDamageChance;   // 爆头概率
    public float zoom;          // 这个东西是用来处理狙击枪时镜头缩放的
    public int priceGold;       // 金币价格
    public int priceDiamond;    // 钻石价格
    public int starNeeded;      // 需要通关的星星数
    public String detail;
    public String outterName;
    public int rank;
    public Boolean hasNextWeapon;

    /// <summary>
    /// Arguments follow column order, and shootPeriod, gunPower and supplyTime fill
    /// minimalAttackInterval, power and reloadTime. Each numeric argument is parsed and throws on
    /// malformed text.
    /// </summary>
    public Weapon(String id, String type, String modelName, String isSupportSnipe, String range, String shootPeriod, String gunPower, String bulletsCountPerShoot, String maxBulletCount, String precision, String supplyTime, String maxBulletHolderCount2, String weight, String criticalDamageValue, String criticalDamageChance, String zoom, String priceGold, String priceDiamond, String starNeeded, String detail, String outterName, String rank, String hasNextWeapon)
    {
        this.id = int.Parse(id);
        this.type = int.Parse(type);
        this.modelName = modelName;
        // Only 1 enables sniping. Any other integer disables it.
        this.isSupportSnipe = int.Parse(isSupportSnipe) == 1;
        // range is parsed as an int even though the field is a float, so text like "12.5" throws
        // rather than being read.
        this.range = int.Parse(range);
        minimalAttackInterval = float.Parse(shootPeriod);
        power = float.Parse(gunPower);
        this.bulletsCountPerShoot = float.Parse(bulletsCountPerShoot);
        this.maxBulletCount = int.Parse(maxBulletCount);
        // Precision is given as a percentage and stored as a fraction, so "25" becomes 0.25f.
        this.precision = float.Parse(precision) / 100;
        this.reloadTime = float.Parse(supplyTime);
        this.maxBulletHolderCount = int.Parse(maxBulletHolderCount2);
        this.weight = float.Parse(weight);
        this.criticalDamageValue = float.Parse(criticalDamageValue);
        this.criticalDamageChance = float.Parse(criticalDamageChance);
        this.zoom = float.Parse(zoom);
        // Re-parsing the same text gives the same value as maxBulletCount, so the clip starts
        // full.
        this.currentBulletCount = int.Parse(maxBulletCount);
        // Reuses the already-parsed holder count, so the weapon starts with all holders.
        this.currentBulletHolderCount = maxBulletHolderCount;
        this.priceGold = int.Parse(priceGold);
        this.priceDiamond = int.Parse(priceDiamond);
        this.starNeeded = int.Parse(starNeeded);
        this.detail = detail;
        this.outterName = outterName;
        this.rank = int.Parse(rank);
        // Only 1 marks that a next weapon exists.
        this.hasNextWeapon = int.Parse(hasNextWeapon) == 1;
    }
}
