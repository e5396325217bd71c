/*
 * A ScriptableObject asset that stores a serialized list of AIConfig entries.
 */
using System.Collections.Generic;
using UnityEngine;

public class DataObjectAIConfig : ScriptableObject
{
    public List<AIConfig> aiConfigs;
}
