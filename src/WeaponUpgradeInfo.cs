/*
 * Holds one upgrade level for a weapon, keyed by weaponId and level, with a gold cost. Most
 * property fields are integer percentages, applied by other code relative to the base Weapon
 * stats.
 */
using System;

[Serializable]
public class WeaponUpgradeInfo
{
    public int weaponId;     // 武器Id
    public int level;    // 武器等级
    public int costDamageGold;   // 花费
    public int propertyDamage;   // 攻击力，单位是%，在武器的攻击力基础上增加的百分比
    public int bulletsCountPerShoot; // 每次扣动扳机时射出的子弹数量（并不是子弹弹道的条数）
    public int propertyMinimalAttackInterval;          // 最小射击间隔，单位是%，在武器的射击间隔上减少的时间
    public int propertyCapacity; // 每个弹夹子弹数量，单位是%，在武器的弹夹子弹数量基础上增加的子弹数量
    public int propertyReloadTime;   // 更换弹夹需要花的时间，单位是%

    /// <summary>
    /// Arguments follow column order. Each is parsed with int.Parse, so a decimal such as "12.5"
    /// throws and percentages must be whole numbers.
    /// </summary>
    public WeaponUpgradeInfo(String weaponId, String level, String costDamageGold, String propertyDamage, String bulletsCountPerShoot, String propertyMinimalAttackInterval, String propertyCapacity, String propertyReloadTime)
    {
        this.weaponId = int.Parse(weaponId);
        this.level = int.Parse(level);
        this.costDamageGold = int.Parse(costDamageGold);
        this.propertyDamage = int.Parse(propertyDamage);
        this.bulletsCountPerShoot = int.Parse(bulletsCountPerShoot);
        this.propertyMinimalAttackInterval = int.Parse(propertyMinimalAttackInterval);
        this.propertyCapacity = int.Parse(propertyCapacity);
        this.propertyReloadTime = int.Parse(propertyReloadTime);
    }
}
