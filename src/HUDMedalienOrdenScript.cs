/*
 * Fills the mission result screen with localized labels and the shared GlobalVar statistics, and
 * resets the per-mission counters and flags at Start. One second later a coroutine computes
 * accuracy, score and medal rank. Update writes the numbers on every frame, so they show the
 * computed values once the coroutine has run. It also picks which of the three medal objects is
 * visible from globalOrden. The coroutine ends by sending SaveFile to hSaveLoad, so the saved data
 * includes the new score.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HUDMedalienOrdenScript : MonoBehaviour
{
    [SerializeField] Text sErgebnisheader;
    [SerializeField] Text sLevelNr;
    [SerializeField] GameObject tOrden1;
    [SerializeField] GameObject tOrden2;
    [SerializeField] GameObject tOrden3;
    [SerializeField] Text sAnwerterText;
    [SerializeField] Text sScoreText;
    [SerializeField] Text sSchuesseText;
    [SerializeField] Text sTrefferText;
    [SerializeField] Text sPunkteText;
    [SerializeField] Text sTime;

    [SerializeField] Text sNScore;
    [SerializeField] Text sNProzent;
    [SerializeField] Text sNPunkte;
    [SerializeField] Text sNZeit;
    [SerializeField] Text sNSchuesse;
    [SerializeField] Text sNTreffer;
    [SerializeField] Text sBeurteilungText;

    [SerializeField]
    GameObject hSaveLoad;


    // Use this for initialization
    void Start()
    {
        sErgebnisheader.text = LanguageTexte.Ergebnisheader;
        sLevelNr.text = GlobalVar.globalLevel.ToString();

        sAnwerterText.text = LanguageTexte.Anwerter;
        sScoreText.text = LanguageTexte.Score;
        sSchuesseText.text = LanguageTexte.Schuesse;
        sTrefferText.text = LanguageTexte.Treffer;
        sPunkteText.text = LanguageTexte.Punkte;
        sTime.text = LanguageTexte.Time;

        // These counters are cleared before the score is computed, but the score formula below
        // does not read them.
        GlobalVar.globalZielErreicht = 0;
        GlobalVar.globalUntergang = 0;
        GlobalVar.globalAbschuss = 0;
        GlobalVar.globalZielObjekte = 0;

        GlobalVar.globalScrollMenu = 0;
        GlobalVar.globalViewScrollMenu = false;

        GlobalVar.globalMissionErfolg = false;
        GlobalVar.globalMissionFehlgeschlagen = false;
        GlobalVar.globalMissionFinish = false;

        StartCoroutine(SetScore());
    }

    // Update is called once per frame
    void Update()
    {
        sNScore.text = GlobalVar.globalScore.ToString();
        sNProzent.text = GlobalVar.globalProzent.ToString();
        sNPunkte.text = GlobalVar.globalPunkte.ToString();
        sNZeit.text = GlobalVar.globalZeit.ToString();
        sNSchuesse.text = GlobalVar.globalSchuss.ToString();
        sNTreffer.text = GlobalVar.globalTreffer.ToString();

        sBeurteilungText.text = LanguageTexte.Beurteilung;

        // Rank 3 shows tOrden1 and rank 2 shows tOrden2. Rank 1 and any other value, including a
        // rank not yet computed, fall back to tOrden3.
        switch (GlobalVar.globalOrden)
        {
            case 1:
                tOrden1.gameObject.SetActive(false);
                tOrden2.gameObject.SetActive(false);
                tOrden3.gameObject.SetActive(true);
                break;
            case 2:
                tOrden1.gameObject.SetActive(false);
                tOrden2.gameObject.SetActive(true);
                tOrden3.gameObject.SetActive(false);
                break;
            case 3:
                tOrden1.gameObject.SetActive(true);
                tOrden2.gameObject.SetActive(false);
                tOrden3.gameObject.SetActive(false);
                break;
            default:
                tOrden1.gameObject.SetActive(false);
                tOrden2.gameObject.SetActive(false);
                tOrden3.gameObject.SetActive(true);
                break;

        }
    }

    IEnumerator SetScore()
    {
        yield return new WaitForSeconds(1.0f);

        // Percentage of shots that hit, with a guard for zero shots. For example, 7 hits from 20
        // shots gives 35.
        GlobalVar.globalProzent = GlobalVar.globalSchuss > 0 ? GlobalVar.globalTreffer * 100 / GlobalVar.globalSchuss : 0;
        // Adds to the previous score rather than replacing it: points plus remaining lives, minus
        // shots fired and time. For example, 500 points, 3 lives, 20 shots and time 90 add 500 + 3
        // - 110 = 393.
        GlobalVar.globalScore = GlobalVar.globalScore + GlobalVar.globalPunkte + GlobalVar.globalLeben - (GlobalVar.globalSchuss + GlobalVar.globalZeit);

        // Keeps the percentage within 0 to 100 before it is used for the rank.
        if (GlobalVar.globalProzent > 100)
        {
            GlobalVar.globalProzent = 100;
        }

        if (GlobalVar.globalProzent < 0)
        {
            GlobalVar.globalProzent = 0;
        }

        // The 35 percent example selects rank 2. A value of 60 or more gives 3, and anything below
        // 30 gives 1.
        if (GlobalVar.globalProzent >= 60)
        {
            GlobalVar.globalOrden = 3;
        }
        else if (GlobalVar.globalProzent >= 30)
        {
            GlobalVar.globalOrden = 2;
        }
        else
        {
            GlobalVar.globalOrden = 1;
        }

        // Calls SaveFile by name on hSaveLoad's components, after the score and rank are final.
        hSaveLoad.transform.SendMessage("SaveFile");
    }
}
