/*
 * Switches the hangar between nine panels by polling GlobalVar.globalMenu every frame, activating
 * one panel and deactivating the other eight. Buttons and StoryBoard only change the shared menu
 * number, and this script turns that number into visible state on the next Update. Because every
 * case writes all nine panels, the result depends only on the current number, not on which panel
 * was shown before. Any other code that toggles these panels is overridden within a frame.
 */
using UnityEngine;



    /// <summary>

    /// Bildet das Grundmenü zur Zeit nur Hangarmenü ab  

    /// </summary>

    public class HUDChangeHangarMenuScript : MonoBehaviour

    {



        /// <summary>
        /// The nine panel roots are assigned in the Inspector. Every case touches each of them, so
        /// an unassigned reference throws on every frame.
        /// </summary>
        [SerializeField] GameObject hGedenken;

        [SerializeField] GameObject hGeschwader;

        [SerializeField] GameObject hConfig;

        [SerializeField] GameObject hOrden;

        [SerializeField] GameObject hLevelSelect;

        [SerializeField] GameObject hBriefing;

        [SerializeField] GameObject hSiegesMedalie;

        [SerializeField] GameObject hScoreSenden;

         /// <summary>
         /// A new panel needs a field here and a SetActive call in every case, including default. A
         /// case that skips it leaves that panel in whatever state it last had.
         /// </summary>
         [SerializeField] GameObject hEnde;



        //Initialisierung: Wird in diesem Skript nicht genutzt

        void Start()

    {



        }



        // Update is called once per frame

        //Update

        void Update()

    {





        // The value is read every frame rather than on change, so the scripts that write
        // globalMenu need no way to notify this one.
        switch (GlobalVar.globalMenu)

            {



                case 1: //zeigt Hangar-Startwillkommen

                // Same layout as the default branch, so 1, 0 and any unlisted number all show only
                // hGedenken.
                hGedenken.gameObject.SetActive(true);

                hGeschwader.gameObject.SetActive(false);

                hConfig.gameObject.SetActive(false);

                hOrden.gameObject.SetActive(false);

                hLevelSelect.gameObject.SetActive(false);

                hBriefing.gameObject.SetActive(false);

                hSiegesMedalie.gameObject.SetActive(false);

                hScoreSenden.gameObject.SetActive(false);

                hEnde.gameObject.SetActive(false);

                break;



                case 2: // zeigt Liste der verschiedenen Geschwader an

                hGedenken.gameObject.SetActive(false);

                hGeschwader.gameObject.SetActive(true);

                hConfig.gameObject.SetActive(false);

                hOrden.gameObject.SetActive(false);

                hLevelSelect.gameObject.SetActive(false);

                hBriefing.gameObject.SetActive(false);

                hSiegesMedalie.gameObject.SetActive(false);

                hScoreSenden.gameObject.SetActive(false);

                hEnde.gameObject.SetActive(false);

                break;



                case 3: // zeigt Einstellungen an

                hGedenken.gameObject.SetActive(false);

                hGeschwader.gameObject.SetActive(false);

                hConfig.gameObject.SetActive(true);

                hOrden.gameObject.SetActive(false);

                hLevelSelect.gameObject.SetActive(false);

                hBriefing.gameObject.SetActive(false);

                hSiegesMedalie.gameObject.SetActive(false);

                hScoreSenden.gameObject.SetActive(false);

                hEnde.gameObject.SetActive(false);

                break;



                case 4: // zeigt Orden an

                hGedenken.gameObject.SetActive(false);

                hGeschwader.gameObject.SetActive(false);

                hConfig.gameObject.SetActive(false);

                // Menu 4 is the value StoryBoard writes after a successful mission in levels 1 to
                // 11, so those wins land on this panel.
                hOrden.gameObject.SetActive(true);

                hLevelSelect.gameObject.SetActive(false);

                hBriefing.gameObject.SetActive(false);

                hSiegesMedalie.gameObject.SetActive(false);

                hScoreSenden.gameObject.SetActive(false);

                hEnde.gameObject.SetActive(false);

                break;





                case 5: // zeigt Level-Anzeige an

                hGedenken.gameObject.SetActive(false);

                hGeschwader.gameObject.SetActive(false);

                hConfig.gameObject.SetActive(false);

                hOrden.gameObject.SetActive(false);

                // Menu 5 is what StoryBoard writes when globalLeben drops below 3, so a failed
                // mission returns the player to this level-selection panel.
                hLevelSelect.gameObject.SetActive(true);

                hBriefing.gameObject.SetActive(false);

                hSiegesMedalie.gameObject.SetActive(false);

                hScoreSenden.gameObject.SetActive(false);

                hEnde.gameObject.SetActive(false);

                break;



                case 6: //zeigt Briefing an

                hGedenken.gameObject.SetActive(false);

                hGeschwader.gameObject.SetActive(false);

                hConfig.gameObject.SetActive(false);

                hOrden.gameObject.SetActive(false);

                hLevelSelect.gameObject.SetActive(false);

                // Menu 6 is the default nNextMenu of HUDLevelBtnScript, so pressing an active
                // level button opens the briefing panel.
                hBriefing.gameObject.SetActive(true);

                hSiegesMedalie.gameObject.SetActive(false);

                hScoreSenden.gameObject.SetActive(false);

                hEnde.gameObject.SetActive(false);

                break;



                case 7: // zeigt Sieges Medallien an

                hGedenken.gameObject.SetActive(false);

                hGeschwader.gameObject.SetActive(false);

                hConfig.gameObject.SetActive(false);

                hOrden.gameObject.SetActive(false);

                hLevelSelect.gameObject.SetActive(false);

                hBriefing.gameObject.SetActive(false);

                // StoryBoard writes 7 only when level 12 is completed, so this panel appears after
                // the last level instead of the one used for levels 1 to 11.
                hSiegesMedalie.gameObject.SetActive(true);

                hScoreSenden.gameObject.SetActive(false);

                hEnde.gameObject.SetActive(false);

                break;



                case 8: // zeigt Score an

                hGedenken.gameObject.SetActive(false);

                hGeschwader.gameObject.SetActive(false);

                hConfig.gameObject.SetActive(false);

                hOrden.gameObject.SetActive(false);

                hLevelSelect.gameObject.SetActive(false);

                hBriefing.gameObject.SetActive(false);

                hSiegesMedalie.gameObject.SetActive(false);

                hScoreSenden.gameObject.SetActive(true);

                hEnde.gameObject.SetActive(false);

                break;



                case 9: // zeigt Ende an

                hGedenken.gameObject.SetActive(false);

                hGeschwader.gameObject.SetActive(false);

                hConfig.gameObject.SetActive(false);

                hOrden.gameObject.SetActive(false);

                hLevelSelect.gameObject.SetActive(false);

                hBriefing.gameObject.SetActive(false);

                hSiegesMedalie.gameObject.SetActive(false);

                hScoreSenden.gameObject.SetActive(false);

                hEnde.gameObject.SetActive(true);

                break;



                // Catches 0 and any number outside 1 to 9.
                default: // zeigt Willkommens-Seite an 

                hGedenken.gameObject.SetActive(true);

                hGeschwader.gameObject.SetActive(false);

                hConfig.gameObject.SetActive(false);

                hOrden.gameObject.SetActive(false);

                hLevelSelect.gameObject.SetActive(false);

                hBriefing.gameObject.SetActive(false);

                hSiegesMedalie.gameObject.SetActive(false);

                hScoreSenden.gameObject.SetActive(false);

                hEnde.gameObject.SetActive(false);

                break;



            }



        }

    }
