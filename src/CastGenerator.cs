/*
 * Base class for generators that cast rays to find ground and drop prefab copies there. Awake
 * fixes the spawn center at the object's position. Subclasses then call GenerateStuff for each
 * point and read hit back for gizmo sizing and enemy placement.
 */
using UnityEngine;

public class CastGenerator : MonoBehaviour
{
    /// <summary>
    /// Written by the raycast in GenerateStuff and read by subclasses right after the call.
    /// </summary>
    protected RaycastHit hit;
    public GameObject stuff;
    public float scale=1;
    /// <summary>
    /// False until Awake runs, so calls made before then only update hit and spawn nothing.
    /// </summary>
    private bool isRunning;
    public int count = 5;
    protected Vector3 center;

    // Use this for initialization
    void Awake()
    {
        isRunning = true;
        Init();
    }

    protected void Init()
    {
        center = transform.position;
    }

    public void GenerateStuff(Vector3 point, Vector3 direction)
    {
        // The mask evaluates to 127, so the ray only hits layers 0 to 6.
        if (Physics.Raycast(point, direction, out hit, 127 | 0 << LayerMask.NameToLayer("Enemy")))
        {
            if (isRunning && stuff != null)
            {
                GameObject stuffTmp = Instantiate(stuff) as GameObject;
                // Placed one unit above the hit point with a random yaw, and parented to the
                // generator.
                stuffTmp.transform.position = hit.point + Vector3.up;
                stuffTmp.transform.Rotate(0, Random.Range(0, 360), 0);
                stuffTmp.transform.parent = transform;
            }
        }
    }

    protected Color InitColor()
    {
        Color selfColor = Color.blue;
        // The int overload excludes 9, so each of the nine cases is equally likely and default
        // never runs.
        int random = Random.Range(0, 9);
        switch (random)
        {
            case 0:
                selfColor = Color.black;
                break;

            case 1:
                selfColor = Color.blue;
                break;

            case 2:
                selfColor = Color.cyan;
                break;

            case 3:
                selfColor = Color.gray;
                break;

            case 4:
                selfColor = Color.green;
                break;

            case 5:
                selfColor = Color.magenta;
                break;

            case 6:
                selfColor = Color.red;
                break;

            case 7:
                selfColor = Color.white;
                break;

            case 8:
                selfColor = Color.yellow;
                break;

            default:
                break;
        }
        return selfColor;
    }
}
