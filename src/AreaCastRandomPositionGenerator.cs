/*
 * Places count stuff copies at random ground points inside a width by height rectangle around the
 * spawn center, each found by a downward ray. Outside play mode, OnDrawGizmos sizes the cube to
 * preview the area.
 */
using UnityEngine;

public class AreaCastRandomPositionGenerator : CastGenerator {
    public GameObject cube;
    public float width = 200;
    public float height = 200;

    private Color color = Color.red;

    // Use this for initialization
    void Start()
    {
        Destroy(cube);
        Vector3 random = new Vector3();
        // A width of 200 gives offsets within ±99.5, and sizes under 1 collapse to zero.
        float deltaWidth = Mathf.Max(width / 2 - 0.5f, 0);
        float deltaHeight = Mathf.Max(height / 2 - 0.5f, 0);

        for (int i = 0; i < count; i++)
        {
            random.Set(
                Random.Range(-deltaWidth,deltaWidth),
                0,
                Random.Range(-deltaHeight,deltaHeight)
            );
            GenerateStuff(center + random, Vector3.down);
        }

    }

    [ExecuteInEditMode]
    public void OnDrawGizmos()
    {
        if (!(Application.isPlaying))
        {
            center = transform.position;
            GenerateStuff(center, Vector3.down);

            // The box runs from the center down to the ground hit, so its height is hit.distance.
            cube.transform.localScale = new Vector3(width, hit.distance, height);
            cube.transform.position = new Vector3(center.x, center.y - hit.distance / 2, center.z);

        }
    }
}
