/*
 * Pulses the uniform scale between MIN_SCALE and MAX_SCALE; with the defaults it grows over two
 * seconds and shrinks over the next two.
 */
using UnityEngine;



public class FoamScaleAnimationScript : MonoBehaviour {

	[SerializeField]
	float MIN_SCALE = 0.3f;
	[SerializeField]
    float MAX_SCALE = 0.5f;
	[SerializeField]
    float SCALE_POWER = 0.1f;

	
	void Start ()
	{

	}
	
	void Update () {

		var newScale = MIN_SCALE + Mathf.PingPong(Time.time * SCALE_POWER, MAX_SCALE - MIN_SCALE);
    	transform.localScale = new Vector3(newScale, newScale, newScale);

	}

}
