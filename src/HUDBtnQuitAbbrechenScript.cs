using UnityEngine;

using UnityEngine.UI;





    /// <summary>

    /// Verwaltet "HUD-Abbrechen-Btn"

    /// </summary>

    public class HUDBtnQuitAbbrechenScript : MonoBehaviour

    {



        Color cOriginalColor;

        SpriteRenderer mRenderer;



        [SerializeField] Text sText;





        [SerializeField] AudioClip aButtonKlick;



        [SerializeField] Color cOverColor = Color.red;



        //Initialisierung

        void Start()

        {

            mRenderer = GetComponent<SpriteRenderer>();

            cOriginalColor = mRenderer.material.color;



        }



        // Update is called once per frame

        //Update: setzt den Button-Text

        void Update()

        {

            sText.text = LanguageTexte.BtnReturn;



        }



        /// <summary>

        /// Wenn HandScript auf Button ist, wird die Farbe geändert

        /// </summary>

        void OnVRMove()

        {

            mRenderer.material.color = cOverColor;

        }


        ///// <summary>

        ///// Wenn HandScript Click auf Button, wird das Beenden-Fenster ausgeschalten

        ///// </summary>

        void OnVREnter()

        {



            AudioSource.PlayClipAtPoint(aButtonKlick, transform.position, 1f);



            GlobalVar.globalViewQuit = false;



            OnVRExit();



        }



        void OnVRExit()

        {

            mRenderer.material.color = cOriginalColor;

        }

    }
