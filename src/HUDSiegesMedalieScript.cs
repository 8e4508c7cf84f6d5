/*
 * Shows the final victory screen: localized labels at Start and the running score on every frame.
 * After one second a coroutine adds the last mission's result to globalScore and then sends
 * ResetFile to hSaveLoad.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HUDSiegesMedalieScript : MonoBehaviour
{
    [SerializeField] Text sErgebnisheader;
    [SerializeField] Text sScoreText;


    [SerializeField] Text sNScore;
    [SerializeField] Text sBeurteilungText;

    [SerializeField]
    GameObject hSaveLoad;


    // Use this for initialization
    void Start()
    {
        sErgebnisheader.text = LanguageTexte.Scoreheader;
        sScoreText.text = LanguageTexte.Score;

        StartCoroutine(SetScore());
    }

    // Update is called once per frame
    void Update()
    {
        sNScore.text = GlobalVar.globalScore.ToString();

        sBeurteilungText.text = LanguageTexte.Beurteilung;
    }

    IEnumerator SetScore()
    {
        yield return new WaitForSeconds(1.0f);

        // Same score formula as the mission result screen, but without accuracy or medal ranking.
        GlobalVar.globalScore = GlobalVar.globalScore + GlobalVar.globalPunkte + GlobalVar.globalLeben - (GlobalVar.globalSchuss + GlobalVar.globalZeit);

        // Runs only after the score above has been added.
        hSaveLoad.transform.SendMessage("ResetFile");
    }
}
