/*
 * Holds a position, scale and rotation as plain inspector fields.
 */
using UnityEngine;

public class TransformDataRecorderOnHand : MonoBehaviour {

    public Vector3 position;
    public Vector3 scale;
    public Quaternion rotate;
}
