/*
 * Component that only stores a Vector3 in its public pos field.
 */
using UnityEngine;

public class OriginPos : MonoBehaviour {

	public Vector3 pos;
}
