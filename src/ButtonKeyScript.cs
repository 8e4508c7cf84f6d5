using UnityEngine;

public class ButtonKeyScript : MonoBehaviour {

	private Color cOriginalColor;
	private SpriteRenderer mRenderer;
	[SerializeField] private AudioClip aButtonKlick;
	[SerializeField] private Color cOverColor = Color.red;
	[SerializeField] private string sKey = string.Empty;

	void Start () {
		mRenderer = GetComponent<SpriteRenderer>();
		// Kept so OnVRExit can restore this color when the pointer leaves the button.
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
		GlobalVar.globalPilotNameNEU = GlobalVar.globalPilotNameNEU + sKey; // append key to name
	}
	private void OnVRExit()
	{
		mRenderer.material.color = cOriginalColor;
	}
}
