/*
 * A sprite button: hovering tints it cOverColor, leaving restores the color saved in Start, and
 * entering plays a click sound and clears GlobalVar.globalPilotNameNEU.
 */
using UnityEngine;

public class ButtonXScript : MonoBehaviour {

	private Color cOriginalColor;
	private SpriteRenderer mRenderer;
	[SerializeField] private AudioClip aButtonKlick;
	[SerializeField] private Color cOverColor = Color.red;

	void Start () {
		mRenderer = GetComponent<SpriteRenderer>();
		// Saved once here; OnVRExit restores this value.
		cOriginalColor = mRenderer.material.color;
	}
	
	void Update () {
		
	}
	
	private void OnVRMove() {
		mRenderer.material.color = cOverColor;
		
	}
	private void OnVREnter()
	{
		AudioSource.PlayClipAtPoint(aButtonKlick, transform.position, 1.0f);
		GlobalVar.globalPilotNameNEU = ""; // reset name
	}
	private void OnVRExit()
	{
		mRenderer.material.color = cOriginalColor;
	}
}
