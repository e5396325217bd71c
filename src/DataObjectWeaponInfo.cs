/*
 * A ScriptableObject asset holding the list of Weapon stat definitions.
 */
using System.Collections.Generic;
using UnityEngine;

public class DataObjectWeaponInfo : ScriptableObject
{

    public List<Weapon> weaponInfos;
}
