using UnityEngine;

public class LandScape : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // The additive load keeps this scene's objects and adds PreScene's to them.
        Application.LoadLevelAdditive("PreScene");
    }
}
