/*
 * Switches the intro scene's HUD panels on every frame from the shared menu number
 * GlobalVar.HUDEditMenu; in any scene not named Intro it does nothing. Values 1, 2 and 3 each show
 * one panel and hide the other two. Values 11 to 13 show the briefing with the matching text and
 * photo and set globalLevel to 1, 2 or 3, which picks the mission that follows.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class HUDVarScript : MonoBehaviour
{
    public Text _DebugText;
    public Text _HUDBriefingText;

    public GameObject _HUDBriefingFoto;
    public Texture _HUDBriefingFotoTexture1;
    public Texture _HUDBriefingFotoTexture2;

    public GameObject _HUDGedenken;

    public GameObject _HUDBriefing;
    public GameObject _HUDLevelA;
    public GameObject _HUDLevelB;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (SceneManager.GetActiveScene().name == "Intro")
        {
            if (GlobalVar.HUDEditMenu == 1)
            {
                _HUDGedenken.SetActive(true);
            }
            else
            {
                _HUDGedenken.SetActive(false);
            }


            if (GlobalVar.HUDEditMenu == 2)
            {
                _HUDLevelA.SetActive(true);
            }
            else
            {
                _HUDLevelA.SetActive(false);
            }

            if (GlobalVar.HUDEditMenu == 3)
            {
                _HUDLevelB.SetActive(true);
            }
            else
            {
                _HUDLevelB.SetActive(false);
            }
            // Any value above 10 keeps this branch active. A value such as 14 matches none of the
            // cases, so the briefing keeps whatever visibility, text and level it already had.
            if (GlobalVar.HUDEditMenu > 10)
            {
                if (GlobalVar.HUDEditMenu == 11)
                {
                    _HUDBriefing.SetActive(true);
                    _HUDBriefingText.text = LanguageTexte.Briefing1;
                    _HUDBriefingFoto.GetComponent<Renderer>().material.mainTexture = _HUDBriefingFotoTexture1;
                    GlobalVar.globalLevel = 1;
                }
                if (GlobalVar.HUDEditMenu == 12)
                {
                    _HUDBriefing.SetActive(true);
                    _HUDBriefingText.text = LanguageTexte.Briefing2;
                    _HUDBriefingFoto.GetComponent<Renderer>().material.mainTexture = _HUDBriefingFotoTexture2;
                    GlobalVar.globalLevel = 2;
                }
                if (GlobalVar.HUDEditMenu == 13)
                {
                    _HUDBriefing.SetActive(true);
                    _HUDBriefingText.text = LanguageTexte.Briefing3;
                    // Level 3 reuses the second briefing photo.
                    _HUDBriefingFoto.GetComponent<Renderer>().material.mainTexture = _HUDBriefingFotoTexture2;
                    GlobalVar.globalLevel = 3;
                }

            }
            else
            {
                // Values of 10 or less, including 0 and the panel values 1 to 3, hide the
                // briefing.
                _HUDBriefing.SetActive(false);
            }

        }
    }
}
