/*
 * Sets the material's horizontal tiling from the object's x scale once at start, keeping vertical
 * tiling at 1.
 */
using UnityEngine;

public class AdjustTilingByScale : MonoBehaviour {

	// Use this for initialization
	void Start () {
	    if(renderer!=null&&renderer.material!=null){
            if(transform.localScale.x>0.01){
                // An x scale of 15 gives tiling 7 * 15 / 15 = 7.
                renderer.material.mainTextureScale = new Vector2(7*transform.localScale.x/15,1);
            }
        }
	}
}
