/*
 * A ScriptableObject asset holding the list of ChestBonusInfo reward rows.
 */
using System.Collections.Generic;
using UnityEngine;


    public class DataObjectChestBonusInfo : ScriptableObject
    {
        public List<ChestBonusInfo> chestBonusInfos;
    }
