/*
 * A ScriptableObject asset holding the list of WeaponUpgradeInfo rows.
 */
using System.Collections.Generic;
using UnityEngine;

public class DataWeaponUpgradeInfo : ScriptableObject
{
    public List<WeaponUpgradeInfo> weaponUpgradeInfos;

}
