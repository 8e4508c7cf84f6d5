/*
 * Refreshes the cockpit instruments each frame. The compass and horizon images take this object's
 * x and y rotation, with their roll taken from GlobalVar, and the shot count, altitude and score
 * texts mirror GlobalVar values.
 */
using UnityEngine;
using UnityEngine.UI;


public class HUDCockpitScript : MonoBehaviour {
    

    [SerializeField]
    Text sScore;
    [SerializeField]
    Text sSchuss;
    [SerializeField]
    Text sHoehe;
    [SerializeField]
    RectTransform iKompass;
    [SerializeField]
    RectTransform iHozizont;

    Vector3 nAngles;


    void Start ()
	{

	}

    void Update()
    {
        nAngles = transform.rotation.eulerAngles;

        iKompass.rotation = Quaternion.Euler(nAngles.x, nAngles.y, GlobalVar.globalKompass);
        iHozizont.rotation = Quaternion.Euler(nAngles.x, nAngles.y, GlobalVar.globalHorizontX);
		
        sSchuss.text = GlobalVar.globalSchuss.ToString();
        sHoehe.text = GlobalVar.globalFlugHoehe.ToString();
        sScore.text = GlobalVar.globalPunkte.ToString();
	}
}
