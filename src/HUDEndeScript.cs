using UnityEngine;

using UnityEngine.UI;



    /// <summary>

    /// Verwaltet HUD-EndeScript

    /// </summary>

    public class HUDEndeScript : MonoBehaviour

    {



        [SerializeField] Text sHeader;

        [SerializeField] Text sCredits;

        [SerializeField] Text sPublisher;



        // initialisierung: Wird im Update nicht genutzt

        void Start()

        {



            sHeader.text = LanguageTexte.HeaderEnde;

            sCredits.text = LanguageTexte.Credite;

            sPublisher.text = LanguageTexte.Publisher;

        }



        // Update is called once per frame

        void Update()

        {



        }

    }
