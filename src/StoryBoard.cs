/*
 * Judges the mission outcome every frame from shared GlobalVar values. Too few lives marks the
 * mission failed and sends the hangar to menu 5. Reaching the goal in levels 1 to 12 marks
 * success, unlocks the next level, stores a per-level points value in globalMAXPunkte and selects
 * the follow-up menu. HUDLevelBtnScript's Start later copies a higher globalNextLevel into
 * globalLevel, and HUDChangeHangarMenuScript shows the panel for globalMenu.
 */
using UnityEngine;

using UnityEngine.UI;



    /// <summary>

    ///  steuert den Missions-Fortschritt der Level

    /// </summary>

    public class StoryBoard : MonoBehaviour

    {





        //Initialisierung

        void Start()

        {



        }



        // Update is called once per frame

        void Update()

        {



            // Fires when globalLeben is 2 or less, and repeats every frame while that holds,
            // rewriting the same values.
            if (GlobalVar.globalLeben < 3)

            {

                GlobalVar.globalMissionFehlgeschlagen = true;

                // Setting the next level to the current one keeps progress where it is: failing
                // level 3 leaves level 3 as the one to replay.
                GlobalVar.globalNextLevel = GlobalVar.globalLevel;



                GlobalVar.globalMenu = 5; //Hangar-Menu: 1 Signalgedenken, 2 Geschwaderliste ,3 Auswahl Optionen, 4 Auswahl Medallien, 5 Auswahl Rang Fortschritts Anzeige, 6 Briefing, 7 Missions- Erfolg

            }





            // These blocks run after the lives check in the same Update. If lives are below 3 and
            // the goal is reached together, the success block overwrites globalNextLevel and
            // globalMenu, and both globalMissionFehlgeschlagen and globalMissionErfolg end up
            // true.
            if (GlobalVar.globalLevel == 1 && GlobalVar.globalZielErreicht > 0)

            {

                GlobalVar.globalMissionErfolg = true;

                GlobalVar.globalNextLevel = 2;

                // Each level block stores its own constant: 50, 150, 400, 200 and 200 for levels 1
                // to 5, then 500 for levels 6 to 12.
                GlobalVar.globalMAXPunkte = 50;

                GlobalVar.globalMenu = 4;

            }



            if (GlobalVar.globalLevel == 2 && GlobalVar.globalZielErreicht > 0)

            {

                GlobalVar.globalMissionErfolg = true;

                GlobalVar.globalNextLevel = 3;

                GlobalVar.globalMAXPunkte = 150;

                GlobalVar.globalMenu = 4;

            }





            if (GlobalVar.globalLevel == 3 && GlobalVar.globalZielErreicht > 0)

            {

                GlobalVar.globalMissionErfolg = true;

                GlobalVar.globalNextLevel = 4;

                GlobalVar.globalMAXPunkte = 400;

                GlobalVar.globalMenu = 4;

            }



            if (GlobalVar.globalLevel == 4 && GlobalVar.globalZielErreicht > 0)

            {

                GlobalVar.globalMissionErfolg = true;

                GlobalVar.globalNextLevel = 5;

                GlobalVar.globalMAXPunkte = 200;

                GlobalVar.globalMenu = 4;

            }



            if (GlobalVar.globalLevel == 5 && GlobalVar.globalZielErreicht > 0)

            {

                GlobalVar.globalMissionErfolg = true;

                GlobalVar.globalNextLevel = 6;

                GlobalVar.globalMAXPunkte = 200;

                GlobalVar.globalMenu = 4;

            }



            if (GlobalVar.globalLevel == 6 && GlobalVar.globalZielErreicht > 0)

            {

                GlobalVar.globalMissionErfolg = true;

                GlobalVar.globalNextLevel = 7;

                GlobalVar.globalMAXPunkte = 500;

                GlobalVar.globalMenu = 4;

            }



            if (GlobalVar.globalLevel == 7 && GlobalVar.globalZielErreicht > 0)

            {

                GlobalVar.globalMissionErfolg = true;

                GlobalVar.globalNextLevel = 8;

                GlobalVar.globalMAXPunkte = 500;

                GlobalVar.globalMenu = 4;

            }



            if (GlobalVar.globalLevel == 8 && GlobalVar.globalZielErreicht > 0)

            {

                GlobalVar.globalMissionErfolg = true;

                GlobalVar.globalNextLevel = 9;

                GlobalVar.globalMAXPunkte = 500;

                GlobalVar.globalMenu = 4;

            }



            if (GlobalVar.globalLevel == 9 && GlobalVar.globalZielErreicht > 0)

            {

                GlobalVar.globalMissionErfolg = true;

                GlobalVar.globalNextLevel = 10;

                GlobalVar.globalMAXPunkte = 500;

                GlobalVar.globalMenu = 4;

            }



            if (GlobalVar.globalLevel == 10 && GlobalVar.globalZielErreicht > 0)

            {

                GlobalVar.globalMissionErfolg = true;

                GlobalVar.globalNextLevel = 11;

                GlobalVar.globalMAXPunkte = 500;

                GlobalVar.globalMenu = 4;

            }



            if (GlobalVar.globalLevel == 11 && GlobalVar.globalZielErreicht > 0)

            {

                GlobalVar.globalMissionErfolg = true;

                GlobalVar.globalNextLevel = 12;

                GlobalVar.globalMAXPunkte = 500;

                GlobalVar.globalMenu = 4;

            }



            // The last level sets the next level to 13, and a globalLevel of 13 matches no case in
            // the briefing scripts, which then show their first entry. Menu 7 here shows the medal
            // panel instead of menu 4.
            if (GlobalVar.globalLevel == 12 && GlobalVar.globalZielErreicht > 0)

            {

                GlobalVar.globalMissionErfolg = true;

                GlobalVar.globalNextLevel = 13;

                GlobalVar.globalMAXPunkte = 500;

                GlobalVar.globalMenu = 7;

            }



        }

    }
