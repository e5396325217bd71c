using UnityEngine;

/// <summary>
/// Base of the pop-up panels.
/// </summary>
public class PopUpWindow : MonoBehaviour {
}
