/*
 * Shows one of three operation panels according to GlobalVar.globalOperation, which
 * HUDBtnChangeOperationScript sets from its nOperation value. The choice is reapplied every frame,
 * so a button press shows the new panel on the next Update.
 */
using UnityEngine;



    /// <summary>

    /// Operation wird angezeigt

    /// </summary>

    public class HUDChangeOperationScript : MonoBehaviour

    {



        [SerializeField] GameObject hOPDrill;

        [SerializeField] GameObject hOPHungertot;

        [SerializeField] GameObject hOPFeuerwerk;


        /// <summary>

        /// Initialisierung

        /// </summary>

        void Start()

        {

            // When this component starts, it resets the shared scroll-menu index to 0 and hides
            // its view, so those values do not carry over from earlier use.
            GlobalVar.globalScrollMenu = 0;

            GlobalVar.globalViewScrollMenu = false;



        }



        /// <summary>

        /// Aktuelle Operation wird angezeigt

        /// </summary>

        void Update()

        {



            switch (GlobalVar.globalOperation)

            {



                case 1: //zeigt Operation Drill an

                    hOPDrill.gameObject.SetActive(true);

                    hOPHungertot.gameObject.SetActive(false);

                    hOPFeuerwerk.gameObject.SetActive(false);

                    break;



                case 2: // zeigt Operation Hungertot an

                    hOPDrill.gameObject.SetActive(false);

                    hOPHungertot.gameObject.SetActive(true);

                    hOPFeuerwerk.gameObject.SetActive(false);

                    break;



                case 3: // zeigt Operation Feuerwerk an

                    hOPDrill.gameObject.SetActive(false);

                    hOPHungertot.gameObject.SetActive(false);

                    hOPFeuerwerk.gameObject.SetActive(true);

                    break;



                // Any value other than 1, 2 or 3, including 0, shows the Drill panel, as case 1
                // does.
                default: // zeigt Operation Drill an 

                    hOPDrill.gameObject.SetActive(true);

                    hOPHungertot.gameObject.SetActive(false);

                    hOPFeuerwerk.gameObject.SetActive(false);

                    break;



            }

        }

     }
