using UnityEngine;

using UnityEngine.UI;



    /// <summary>

    /// Verwaltet "HUD-Beenden-Btn"

    /// </summary>

    public class HUDBtnSpielBeendenScript : MonoBehaviour

    {

   

        Color cOriginalColor;

        SpriteRenderer mRenderer;



        [SerializeField] Text sText;



        [SerializeField] AudioClip aButtonKlick;



        [SerializeField] Color cOverColor = Color.red;


        /// <summary>

        /// Initialisierung

        /// </summary>

        void Start()

        {

            mRenderer = GetComponent<SpriteRenderer>();

            cOriginalColor = mRenderer.material.color;



        }



        /// <summary>

        /// Update:  setzt den Button-Text

        /// </summary>

        void Update()

        {

            sText.text = LanguageTexte.BtnBeenden;



        }



        /// <summary>

        /// Wenn HandScript auf Button ist, wird die Farbe geändert

        /// </summary>

        void OnVRMove()

        {

            mRenderer.material.color = cOverColor;

        }


        /// <summary>

        /// Wenn HandScript Click auf Button, wird Unity beendet

        /// </summary>

        void OnVREnter()

        {



            AudioSource.PlayClipAtPoint(aButtonKlick, transform.position, 1f);



            Application.Quit();



            OnVRExit();



        }

        /// <summary>

        /// Wenn HandScript keine Klick auf Button, wird aus der Buttonfarbe zur ursprüngliche Farbe geändert 

        /// </summary>

        void OnVRExit()

        {

            mRenderer.material.color = cOriginalColor;

        }

    }
