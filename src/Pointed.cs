/*
 * Component that only holds a public integer weight.
 */
using UnityEngine;

public class Pointed : MonoBehaviour {

	public int weight;


}
