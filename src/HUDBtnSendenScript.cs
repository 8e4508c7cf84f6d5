using UnityEngine;
using UnityEngine.UI;

public class HUDBtnSendenScript : MonoBehaviour
{
    [SerializeField] GameObject hSendData;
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

        sText.text = LanguageTexte.BtnSenden;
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

        // DataSendScript sendet Name und Score an den Score-Server
        hSendData.transform.SendMessage("SendData");

        OnVRExit();
    }

    void OnVRExit()
    {
        mButton.color = cOriginalColor;
    }
}
