/*
 * Places count stuff copies around the spawn center at a random distance up to radius and a random
 * angle, each dropped onto the ground by a downward ray. Outside play mode, OnDrawGizmos sizes the
 * cylinder to preview the disc down to the ground.
 */
using UnityEngine;

public class CircleAreaCastRandomPositionGenerator : CastGenerator
{
    public GameObject cylinder;
    public float radius = 200;
    private int refreshCount;

    private Color color = Color.red;
    bool isntInitColor = true;
    void Start()
    {
        Destroy(cylinder);
        Vector3 random = new Vector3();

        for (int i = 0; i < count; i++)
        {
            float range = Random.Range(0, radius);
            float ang = Random.Range(0, 360);
            random.Set(range * Mathf.Sin(ang), 0, range * Mathf.Cos(ang));
            GenerateStuff(center + random, Vector3.down);
        }
    }

    public void OnDrawGizmos()
    {
        if (!(Application.isPlaying))
        {

            center = transform.position;
            GenerateStuff(center, Vector3.down);

            // The diameter is twice the radius, and the height is the ground distance.
            cylinder.transform.localScale = new Vector3(radius * 2, hit.distance, radius * 2);
            cylinder.transform.position = new Vector3(center.x, center.y - hit.distance / 2, center.z);

        }
    }
}
