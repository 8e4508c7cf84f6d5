using UnityEngine;

using UnityEngine.UI;



    /// <summary>

    /// Stellt HUD-GedenkenTexte bereit

    /// </summary>

    public class HUDGedenkenTexteScript : MonoBehaviour

{



        [SerializeField] Text sGedenkenHeader;

        [SerializeField] Text sGedenkenText;



        //Initialisierung: Die Software wird im Update nicht genutzt

        void Start()

        {

            sGedenkenHeader.text = LanguageTexte.GedenkenHeader;

            sGedenkenText.text = LanguageTexte.GedenkenText;



        }



        // Update is called once per frame

        void Update()

        {



        }

    }
