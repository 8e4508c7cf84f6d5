/*
 * Labels the settings panel and shows a yes or no sign for each of the two settings flags in
 * GlobalVar. The labels are written once in Start. The signs are recomputed every frame, so a
 * toggle by the settings buttons appears on the next Update.
 */
using UnityEngine;

using UnityEngine.UI;



    /// <summary>

    ///Stellt alle Texte der Einstellungen bereit

    /// </summary>

    public class HUDEinstelungenTexteScript : MonoBehaviour

    {



        [SerializeField] Text sEinstelungenHeader;

        [SerializeField] Text sProfie;

        [SerializeField] Text sFlugsteurung;

        [SerializeField] Text sBtnProfie;

        [SerializeField] Text sBtnSteuerung;



        [SerializeField] SpriteRenderer hProfieSignalJa;

        [SerializeField] SpriteRenderer hProfieSignalNein;

        [SerializeField] SpriteRenderer hSteuerungSignalJa;

        [SerializeField] SpriteRenderer hSteuerungSignalNein;



        //Initialisierung

        void Start()

        {

            // These strings are read once here, so later changes to them in LanguageTexte do not
            // reach the labels.
            sEinstelungenHeader.text = LanguageTexte.Optionen;

            sProfie.text = LanguageTexte.Profie;

            sFlugsteurung.text = LanguageTexte.Flugsteurung;

            sBtnProfie.text = LanguageTexte.BtnOption_2;

            sBtnSteuerung.text = LanguageTexte.BtnOption_1;



        }

        //Update

        void Update()

        {



            // From the first Update on, exactly one sign of the Ja/Nein pair is active, kept in
            // step with globalOperationProfie.
            if (GlobalVar.globalOperationProfie == true)

            {

                hProfieSignalJa.gameObject.SetActive(true);

                hProfieSignalNein.gameObject.SetActive(false);

            }

            else

            {

                hProfieSignalJa.gameObject.SetActive(false);

                hProfieSignalNein.gameObject.SetActive(true);

            }





            // Same pattern for globalOperationSteuerung and its own pair of signs.
            if (GlobalVar.globalOperationSteuerung == true)

            {

                hSteuerungSignalJa.gameObject.SetActive(true);

                hSteuerungSignalNein.gameObject.SetActive(false);

            }

            else

            {

                hSteuerungSignalJa.gameObject.SetActive(false);

                hSteuerungSignalNein.gameObject.SetActive(true);

            }





        }

    }
