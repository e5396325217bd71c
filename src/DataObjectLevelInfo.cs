/*
 * A ScriptableObject asset holding the list of LevelInfo level definitions.
 */
using System.Collections.Generic;
using UnityEngine;

public class DataObjectLevelInfo : ScriptableObject
{
    public List<LevelInfo> levelInfos;
}
