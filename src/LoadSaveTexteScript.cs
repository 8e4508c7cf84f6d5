using UnityEngine;
using UnityEngine.UI;

public class LoadSaveTexteScript : MonoBehaviour
{
    [SerializeField] private Text sTextNeu;
    [SerializeField] private Text sTextWeiter;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Set every frame, so a language change shows without reopening the menu.
        sTextNeu.text = LanguageTexte.Neustarten;
        sTextWeiter.text = LanguageTexte.Weiterspielen;
    }
}
