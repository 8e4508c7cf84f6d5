using UnityEngine;
using UnityEngine.UI;

public class StickMenuTexteScript : MonoBehaviour
{
    [SerializeField] private Text sStickHeader;
    [SerializeField] private Text sStickKlick;
    [SerializeField] private Text sStickWisch;

    // Start is called before the first frame update
    void Start()
    {
        // Set once in Start, so a later language change shows only after the menu is recreated.
        sStickHeader.text = LanguageTexte.StickHeader;
        sStickKlick.text = LanguageTexte.StickKlick;
        sStickWisch.text = LanguageTexte.StickWisch;
    }

    // Update is called once per frame
    void Update()
    {
    }
}
