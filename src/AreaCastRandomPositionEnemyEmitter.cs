/*
 * Picks count random ground points inside a width by height rectangle around the spawn center,
 * each found by a downward ray. When stuff is set, it places a copy at each point; otherwise it
 * breeds one enemy there from this object's EmitData. Outside play mode, OnDrawGizmos stretches
 * the cube to preview the area.
 */
using UnityEngine;

public class AreaCastRandomPositionEnemyEmitter : CastGenerator 
{
    public CommonUtil.EnemyType enemyType;
    EmitData emitData;
    public GameObject cube;
    public float width = 200;
    public float height = 200;

    private Color color = Color.red;

	// Use this for initialization
    void Start()
    {
        emitData = GetComponent<EmitData>();
        // The cube only previews the area in the editor, so it is removed once play starts.
        Destroy(cube);
        Vector3 random = Vector3.zero;
        // Half size minus 0.5, clamped at zero: a width of 200 gives x offsets between -99.5 and
        // 99.5.
        float deltaWidth = Mathf.Max(width / 2 - 0.5f, 0);
        float deltaHeight = Mathf.Max(height / 2 - 0.5f, 0);

        for (int i = 0; i < count; i++)
        {
            random.Set(
                Random.Range(-deltaWidth, deltaWidth),
                0,
                Random.Range(-deltaHeight, deltaHeight)
            );
            if (stuff != null)
            {
                GenerateStuff(center + random, Vector3.down);
            }
            else
            {
                // With stuff null, this call only raycasts to refresh hit, and the enemy is bred
                // at that hit point.
                GenerateStuff(center + random, Vector3.down);
                CommonUtil.commonUtilMono.BreedEnemy(false, emitData.isCyclicWalk, emitData.waypoints, emitData.aiConfigNO, emitData.template,
                    hit.point, enemyType, 1, true, false, emitData.attackTarget);
            }
            
        }

    }

    [ExecuteInEditMode]
    public void OnDrawGizmos()
    {
        if (!(Application.isPlaying))
        {
            center = transform.position;
            GenerateStuff(center, Vector3.down);

            cube.transform.localScale = new Vector3(width, hit.distance, height);
            cube.transform.position = new Vector3(center.x, center.y - hit.distance / 2, center.z);

        }
    }
}
