/*
 * Holds game-wide settings and state as static fields that scripts read and write directly, with
 * no instance needed. The scroll menu selection, its visibility, the pilot name, the score and the
 * table position pass between scripts this way. Static fields keep their values when scenes load
 * during a run, but start over at their initializers when the app restarts.
 */
using UnityEngine;

public class GlobalVar : MonoBehaviour
{
    public static int globalMenu = 1;
    public static int globalGoOrRift = 1;
    public static int HUDEditMenu = 0;
    public static bool globalOperationProfie = false;
    public static bool globalOperationSteuerung = false;
    public static int globalOperation = 1;
    /// <summary>
    /// Has no initializer, so it starts at 0, unlike most fields here.
    /// </summary>
    public static int globalLanguage;
    public static int globalLevel = 1;
    public static int globalNextLevel = 1;

    public static int globalScene = 0;
    public static bool globalViewQuit = false;

    public static string globalPilotName = "Pilot";
    /// <summary>
    /// Starts empty. The score upload and lookup send this name, not globalPilotName.
    /// </summary>
    public static string globalPilotNameNEU = string.Empty;
    public static int globalLeben = 50;
    public static int globalScore = 100;
    public static int globalOrden = 1;
    public static int globalMisselFlackSpeed = 10;
    public static int globalMisselFlackRadius = 5;
    public static int globalMisselFlackLadezeit = 100;
    public static int globalMisselFlackDistance = 400;
    public static int globalMisselFliegerFlakDistance = 300;
    public static int globalMisselFliegerFlakLadezeit = 50;
    public static int globalMisselRadius = 5;
    public static int globalTexture =1;

    public static int globalPunkte = 0;
    public static int globalMAXPunkte = 0;
    public static int globalProzent = 0;
    public static int globalZeit = 0;
    public static int globalSchuss = 0;
    public static int globalTreffer = 0;
    /// <summary>
    /// Set by the score lookup, which runs int.Parse on the server reply.
    /// </summary>
    public static int globalScoreTabellePlatz = 0;
    /// <summary>
    /// Has no initializer, so it is 0 until set. The scroll controls act specially on 1 and 2. A
    /// value of 0 falls to the level control's default branch, which shows the fly object.
    /// </summary>
    public static int globalScrollMenu;
    /// <summary>
    /// Overwritten every frame by CanvasScrollLevelControl with its menu's active state.
    /// </summary>
    public static bool globalViewScrollMenu;
    public static int globalMisselTrefferReduz = 0;
    public static int globalKompass = 0;
    public static int globalFlugHoehe = 0;
    public static int globalHorizontX = 0;
    public static bool globalLandung;
    public static bool globalMissionErfolg = false;
    public static bool globalMissionFehlgeschlagen = false;
    public static bool globalMissionFinish = false;

    public static int globalZielErreicht = 0;
    public static int globalUntergang = 0;
    public static int globalAbschuss = 0;
    public static int globalZielObjekte = 0;
}
