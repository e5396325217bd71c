/*
 * Destroys this object's MeshRenderer on Awake; the object itself remains.
 */
using UnityEngine;

public class RemoveMeshRendererOnAwake : MonoBehaviour {

    void Awake()
    {
		Destroy(GetComponent<MeshRenderer>());
	}
}
