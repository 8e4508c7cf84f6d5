/*
 * Fills the briefing text field once at start with the localized briefing string for
 * GlobalVar.globalLevel. It uses the same level cases and fallback as HUDBriefingBildScript, so
 * the text and the image belong to the same level.
 */
using UnityEngine;

using UnityEngine.UI;



    /// <summary>

    /// stellt HUD-Briefingtext bereit

    /// </summary>

    public class HUDBriefingTextScript : MonoBehaviour

    {



        /// <summary>
        /// Must be assigned in the Inspector, since each branch of Start writes to it.
        /// </summary>
        [SerializeField] Text sBriefingText;



        //Initialisierung: Briefing-Text des aktuellen Hangar-Level auswählen 

        void Start()

        {



            // Evaluated only once, in Start, so the text keeps the level that was current when
            // this component first became active.
            switch (GlobalVar.globalLevel)

            {



                case 1:

                    // The LanguageTexte value is copied at this moment, so a later change to that
                    // string does not reach this field.
                    sBriefingText.text = LanguageTexte.Briefing1;

                    break;



                case 2:

                    sBriefingText.text = LanguageTexte.Briefing2;

                    break;



                case 3:

                    sBriefingText.text = LanguageTexte.Briefing3;

                    break;



                case 4:

                    sBriefingText.text = LanguageTexte.Briefing4;

                    break;



                case 5:

                    sBriefingText.text = LanguageTexte.Briefing5;

                    break;



                case 6:

                    sBriefingText.text = LanguageTexte.Briefing6;

                    break;



                case 7:

                    sBriefingText.text = LanguageTexte.Briefing7;

                    break;



                case 8:

                    sBriefingText.text = LanguageTexte.Briefing8;

                    break;



                case 9:

                    sBriefingText.text = LanguageTexte.Briefing9;

                    break;



                case 10:

                    sBriefingText.text = LanguageTexte.Briefing10;

                    break;



                case 11:

                    sBriefingText.text = LanguageTexte.Briefing11;

                    break;



                case 12:

                    sBriefingText.text = LanguageTexte.Briefing12;

                    break;



                // Levels outside 1 to 12, for example 0 or 13, show the first briefing, the same
                // fallback the picture script uses.
                default:

                    sBriefingText.text = LanguageTexte.Briefing1;

                    break;



            }



        }



        // Update is called once per frame



        //Updat: Im Updat wirde nicht genutzt

        void Update()

        {



        }

    }
