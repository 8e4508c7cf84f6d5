using UnityEngine;
using UnityEngine.UI;

public class QuitGameScript : MonoBehaviour
{
    [SerializeField] private Text sTextHeader;
    [SerializeField] private GameObject hQuitLayer;

    // Start is called before the first frame update
    void Start()
    {
        sTextHeader.text = LanguageTexte.Spielbeende;
    }

    // Update is called once per frame
    void Update()
    {
        // Escape, Back on either tracked remote, or button One on Touch opens the quit layer.
        if (Input.GetKeyDown(KeyCode.Escape) || OVRInput.GetDown(OVRInput.Button.Back, OVRInput.Controller.LTrackedRemote | OVRInput.Controller.RTrackedRemote) || OVRInput.GetDown(OVRInput.Button.One, OVRInput.Controller.Touch))
        {
            GlobalVar.globalViewQuit = true;
        }

        // The layer mirrors the global flag. This script only ever sets the flag to true.
        hQuitLayer.SetActive(GlobalVar.globalViewQuit);
    }
}
