/*
 * Implements a gaze-driven next button. OnVRMove tints the sprite, and OnVRExit restores the
 * colour captured at Start. OnVREnter plays a click, sets globalMenu to nNextMenu and tells the
 * menu object to replay its slide-in through ResetPosition.
 */
using UnityEngine;
using UnityEngine.UI;

public class HUDWeiterMenuBtnScript : MonoBehaviour
{
    [SerializeField] GameObject hHUDMenu;
    [SerializeField] int nNextMenu = 1;
    [SerializeField] Color cOverColor = Color.red;
    Color cOriginalColor;
    SpriteRenderer mButton;

    [SerializeField] AudioClip aButtonKlick;

    [SerializeField] Text sText;
    // Use this for initialization
    void Start()
    {
        mButton = GetComponent<SpriteRenderer>();
        cOriginalColor = mButton.color;

        sText.text = LanguageTexte.BtnWeiter;
    }

    // Update is called once per frame
    void Update()
    {

    }

    // 
    // View-Methoden
    //

    void OnVRMove()
    {
        mButton.color = cOverColor;
    }

    void OnVREnter()
    {
        AudioSource.PlayClipAtPoint(aButtonKlick, transform.position, 1f);
        GlobalVar.globalMenu = nNextMenu;

        // Calls ResetPosition by name on hHUDMenu's components, such as the HUD slide script.
        hHUDMenu.transform.SendMessage("ResetPosition");

        // Restores the original colour right after selection, without waiting for the gaze to
        // leave.
        OnVRExit();
    }

    void OnVRExit()
    {
        mButton.color = cOriginalColor;
    }
}
