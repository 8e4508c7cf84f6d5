using UnityEngine;

using UnityEngine.UI;



    /// <summary>

    /// Stellt den HUD-Geschwader-Header bereit

    /// </summary>

    public class HUDGeschwaderTexteScript : MonoBehaviour

    {



        [SerializeField] Text sGeschwaderHeader;





        //Initialisierung

        void Start()

        {

            sGeschwaderHeader.text = LanguageTexte.GeschwaderHeader;



        }



        // Update is called once per frame

        void Update()

        {



        }

    }
