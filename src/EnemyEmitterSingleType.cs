/*
 * Emits wholeGroupCount enemies of one type at this object's position, then destroys itself. Init
 * starts the run; Start calls it only when isEimitControlledBySelf is set, otherwise another
 * caller must.
 */
using UnityEngine;

public class EnemyEmitterSingleType : EnemyEmitter
{
    public CommonUtil.EnemyType enemyType;
    public float firstEmit = 4;
    public float emitInterval = 4;
    public int wholeGroupCount = 10;


    void Start()
    {
        if(isEimitControlledBySelf)
        {
            Init();
        }
    }

    public void Init()
    {
        currentEnemy = 0;
        startTime = Time.time;
        isEmitting = true;
    }

    void FixedUpdate()
    {
        if (isEmitting)
        {
            if (currentEnemy >= wholeGroupCount)
            {
                isEmitting = false;
                Destroy(gameObject);
                return;
            }

            if (emitTimingMode)
            {
                // Enemy n waits until firstEmit + emitInterval * n seconds. With the defaults of 4
                // and 4, the first enemy comes after 4 s and the second after 8 s.
                if (Time.time - startTime > firstEmit + emitInterval * currentEnemy)
                {
                    //放敌人
                    InvokeEachMonster();
                }
            }
            else
            {
                // Only 0 or 1 proceed, a 2 in 5 chance per fixed step.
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
    }

    void InvokeEachMonster()
    {
        currentEnemy++;
        CommonUtil.commonUtilMono.BreedEnemy(isFindTargetByDefault, emitData.isCyclicWalk, emitData.waypoints, emitData.aiConfigNO, emitData.template,
            transform.position, enemyType, 1,false,true, emitData.attackTarget);        
    }
}
