/*
 * Per-emitter spawn settings that emitters pass into BreedEnemy.
 */
using UnityEngine;
using System.Collections.Generic;

public class EmitData : MonoBehaviour {
    public int aiConfigNO;
    public GameObject template;
    public List<Transform> waypoints;
    public Transform attackTarget;
    public bool isCyclicWalk;
}
