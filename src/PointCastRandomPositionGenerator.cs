/*
 * Casts count rays from the spawn center, each tilted up to ang degrees off straight down at a
 * random heading, and drops stuff where they hit. The gizmo draws four full-tilt rays, 90 degrees
 * apart, to outline the cone.
 */
using UnityEngine;

public class PointCastRandomPositionGenerator : CastGenerator
{
    public float ang=15;

    void Start()
    {
        for (int i = 0; i < count; i++)
        {
            float random1 = Random.Range(0, ang);
            float random2 = Random.Range(0, 360);
            Vector3 direction = Quaternion.Euler(random1, random2,0) * Vector3.down;

            GenerateStuff(center, direction);
        }
    }

    public void OnDrawGizmos()
    {
        if (!(Application.isPlaying))
        {
            for(int i = 0; i < 4; i++)
            {
                Vector3 direction = Quaternion.Euler(ang, i*90, 0) * Vector3.down;
                GenerateStuff(center, direction);

                Debug.DrawLine(center, hit.point, Color.red);
            }
        }
    }
}
