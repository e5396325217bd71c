/*
 * Shared state for enemy emitters. Awake shrinks the marker to zero scale and caches the sibling
 * EmitData used when breeding.
 */
using UnityEngine;
public class EnemyEmitter : MonoBehaviour
{
    protected bool isEmitting;
    public bool isFindTargetByDefault;

    protected float startTime;
    protected int currentEnemy;
    public bool emitTimingMode;//为true是定时放敌人，为false是根据自然平均放敌人
    protected EmitData emitData;
    public bool isEimitControlledBySelf = true;

    // Use this for initialization
    void Awake()
    {
        transform.localScale = Vector3.zero;
        emitData = GetComponent<EmitData>();
    }
}
