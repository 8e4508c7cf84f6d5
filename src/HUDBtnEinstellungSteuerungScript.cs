using UnityEngine;



    /// <summary>

    /// Verwaltet "HUD-Eingabe-Steuerung-Btn"

    /// </summary>

    public class HUDBtnEinstellungSteuerungScript : MonoBehaviour

    {



        Color cOriginalColor;

        SpriteRenderer mRenderer;



        [SerializeField] AudioClip aButtonKlick;



        [SerializeField] Color cOverColor = Color.red;



        //Initialisierung

        void Start()

        {

            mRenderer = GetComponent<SpriteRenderer>();

            cOriginalColor = mRenderer.material.color;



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

            mRenderer.material.color = cOverColor;

        }


        ///// <summary>

        ///// Wenn HandScript Click auf Button, wird die Steuerungs-Einstellung ein oder ausgeschalten

        ///// </summary>

        void OnVREnter()

        {



            AudioSource.PlayClipAtPoint(aButtonKlick, transform.position, 1f);

            if (GlobalVar.globalOperationSteuerung == true)

            {

                GlobalVar.globalOperationSteuerung = false;

            }

            else

            {

                GlobalVar.globalOperationSteuerung = true;

            }



            Debug.Log(GlobalVar.globalOperationSteuerung);



        }


        //  Wenn HandScript den Button verlässt, wird die ursprüngliche Farbe gesetzt

        void OnVRExit()

        {

            mRenderer.material.color = cOriginalColor;

        }

    }
