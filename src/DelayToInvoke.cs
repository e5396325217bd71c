using UnityEngine;
using System.Collections;

/// <summary>
/// Coroutine that waits the given seconds, then runs the action.
/// </summary>
public class DelayToInvoke {

	public static IEnumerator DelayToInvokeDo(System.Action action, float delaySeconds) {
		yield return new WaitForSeconds(delaySeconds);
		action();
	}
}
