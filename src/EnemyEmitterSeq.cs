/*
 * Emits enemies in enemTypes order at this object's position, then destroys itself. In timing
 * mode, each enemy waits for its listed time. Otherwise, each fixed step has a 2 in 5 chance to
 * emit while the global valid-enemy count is under its limit.
 */
using UnityEngine;
using System.Collections.Generic;
public class EnemyEmitterSeq : EnemyEmitter
{
    public CommonUtil.EnemyType[] enemTypes;
    public float[] times;

    public List<EnemyNode> enemyNodes;

    // Use this for initialization
    void Start()
    {
        Init();
    }

    void Init()
    {
        Debug.Log("startting" + Time.time);
        currentEnemy = 0;
        enemyNodes = new List<EnemyNode>();

        // enemTypes and times are parallel arrays, so times needs at least as many entries.
        for (int i = 0; i < enemTypes.Length; i++)
        {
            enemyNodes.Add(new EnemyNode(enemTypes[i], times[i]));
        }
    }

    void FixedUpdate()
    {
        if (currentEnemy < enemyNodes.Count)
        {
            if (emitTimingMode)
            {
                // This class never sets startTime, so it stays at zero and each listed time acts
                // as a Time.time threshold.
                if (Time.time - startTime > enemyNodes[currentEnemy].time)
                {
                    //放敌人
                    InvokeEachMonster();
                }
            }
            else
            {
                // Gives 0 to 4, and only 0 or 1 continue, a 2 in 5 chance per step.
                int random = Random.Range(0, 5);
                if (random > 1)
                {
                    return;
                }

                //自然地平均放敌人，下一个敌人的放出时间是不确定的。
                if (CommonUtil.currentValidEnemyCount < CommonUtil.MAX_VALID_ENEMY_COUNT)
                {
                    InvokeEachMonster();
                }
            }
        }
        else
        {
            Destroy(gameObject);
        }
    }

    void InvokeEachMonster()
    {
        CommonUtil.commonUtilMono.BreedEnemy(isFindTargetByDefault, emitData.isCyclicWalk, emitData.waypoints, emitData.aiConfigNO, emitData.template,
            transform.position, enemyNodes[currentEnemy].type, 1, false, true, emitData.attackTarget);
        currentEnemy++;
    }

    public class EnemyNode
    {
        public CommonUtil.EnemyType type;
        public float time;

        public EnemyNode(CommonUtil.EnemyType type2, float time2)
        {
            this.type = type2;
            this.time = time2;
        }
    }


}
