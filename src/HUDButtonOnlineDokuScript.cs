using UnityEngine;

using UnityEngine.UI;



    /// <summary>

    /// Verwaltet "HUD-OnlineDoku-Btn"

    /// </summary>

    public class HUDButtonOnlineDokuScript : MonoBehaviour

    {



        Color cOriginalColor;

        SpriteRenderer mButton;



        [SerializeField] AudioClip aButtonKlick;



        [SerializeField] Text sText;



        [SerializeField] Color cOverColor = Color.red;



        [SerializeField] string sUrl = "https://www.norvira-games.example/";

        /// <summary>

        /// Initialisierung

        /// </summary>

        void Start()

        {

            mButton = GetComponent<SpriteRenderer>();

            cOriginalColor = mButton.color;

            sText.text = LanguageTexte.OnlineDocu;

        }



        // Update is called once per frame

        //Update: Wird in diesem Skript nicht genutzt

        void Update()

        {



        }



        /// <summary>

        /// Wenn HandScript auf Button ist, wird die Farbe geändert

        /// </summary>

        void OnVRMove()

        {

            mButton.color = cOverColor;

        }


        /// <summary>

        /// Wenn HandScript Click auf Button, wird die Firmen-Seite im Browser geöffnet

        /// </summary>

        void OnVREnter()

        {



            AudioSource.PlayClipAtPoint(aButtonKlick, transform.position, 1f);





            Application.OpenURL(sUrl);



            OnVRExit();



        }


        /// <summary>

        /// Wenn HandScript keine Klick auf Button, wird aus der Buttonfarbe zur ursprüngliche Farbe geändert 

        /// </summary>

        void OnVRExit()

        {

            mButton.color = cOriginalColor;

        }

    }
