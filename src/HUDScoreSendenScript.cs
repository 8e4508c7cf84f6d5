/*
 * Shows the score-upload screen with localized labels, and on every frame mirrors the entered
 * pilot name and the score-table rank from GlobalVar.
 */
using UnityEngine;
using UnityEngine.UI;

public class HUDScoreSendenScript : MonoBehaviour
{
    [SerializeField] Text sErgebnisheader;
    [SerializeField] Text sScoreText;
    [SerializeField] Text sNameText;
    [SerializeField] Text sVerbindungNO;
    [SerializeField] Text sScorePlatz;
    [SerializeField] Text sInputName;
    [SerializeField] GameObject hBtnSend;
    [SerializeField] GameObject hKeyBoard;




    // Use this for initialization
    void Start()
    {
        sErgebnisheader.text = LanguageTexte.Scoresendheader;
        sScoreText.text = LanguageTexte.ScoreText1;
        sVerbindungNO.text = LanguageTexte.ScoreText2;
        sNameText.text = LanguageTexte.Name;
    }

    // Update is called once per frame
    void Update()
    {
        //Name
        sInputName.text = GlobalVar.globalPilotNameNEU;

        //Platz 
        sScorePlatz.text = GlobalVar.globalScoreTabellePlatz.ToString();

        // Once the rank is positive, the keyboard and send button are hidden and the no-connection
        // text is cleared. Nothing in this script shows them again.
        if (GlobalVar.globalScoreTabellePlatz > 0)
        {
            hKeyBoard.gameObject.SetActive(false);
            hBtnSend.gameObject.SetActive(false);
            sVerbindungNO.text = string.Empty;
        }
    }
}
