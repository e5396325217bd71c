/*
 * At start, adds a RendererLightMapSetting to every GameObject that lacks one and calls
 * SaveSettings on it right away.
 */
using UnityEngine;

public class Test1 : MonoBehaviour {
    void Start()
    {

        // FindObjectsOfType returns only active objects, so inactive ones are skipped.
        Object[] objects = Object.FindObjectsOfType(typeof(GameObject));

        foreach (Object o in objects)
        {
            GameObject go = (GameObject)o;
            if (go.GetComponent<RendererLightMapSetting>() == null)
            {
                go.AddComponent<RendererLightMapSetting>();
                go.GetComponent<RendererLightMapSetting>().SaveSettings();
            }            
        }
	}

    // Update is called once per frame
    void Update()
    {

	}
}
