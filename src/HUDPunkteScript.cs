/*
 * Runs a level's ending. Start resets the mission flags and counters in GlobalVar and picks the
 * three result banners for the chosen language; Update then watches the flags. On failure the
 * score goes back to its level-start value, and the failure banner fades in before the scene
 * switch. On success the executed banner fades in, holds, then fades out, and a landing brings the
 * success banner and the scene switch. The bool fields make each coroutine start only once,
 * because Update runs every frame while the flags stay set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class HUDPunkteScript : MonoBehaviour
{
    [SerializeField]
    private Image hAusgefuehrt_DE;
    [SerializeField]
    private Image hFehlgeschlagen_DE;
    [SerializeField]
    private Image hErfolgreich_DE;

    [SerializeField]
    private Image hAusgefuehrt_EN;
    [SerializeField]
    private Image hFehlgeschlagen_EN;
    [SerializeField]
    private Image hErfolgreich_EN;

    [SerializeField]
    private Image hAusgefuehrt_FR;
    [SerializeField]
    private Image hFehlgeschlagen_FR;
    [SerializeField]
    private Image hErfolgreich_FR;

    [SerializeField]
    private Image hAusgefuehrt_SP;
    [SerializeField]
    private Image hFehlgeschlagen_SP;
    [SerializeField]
    private Image hErfolgreich_SP;

    [SerializeField]
    private Image hAusgefuehrt_RU;
    [SerializeField]
    private Image hFehlgeschlagen_RU;
    [SerializeField]
    private Image hErfolgreich_RU;

    [SerializeField]
    private Image hAusgefuehrt_CN;
    [SerializeField]
    private Image hFehlgeschlagen_CN;
    [SerializeField]
    private Image hErfolgreich_CN;

    /// <summary>
    /// Banners chosen in Start from the per-language fields; Update and the fade coroutines use
    /// only these three.
    /// </summary>
    private Image hAusgefuehrt;
    private Image hFehlgeschlagen;
    private Image hErfolgreich;


    [SerializeField]
    private string _setScene;

    /// <summary>
    /// Duration in seconds shared by FadeIn and FadeOut.
    /// </summary>
    private float fadeTime = 1.0f;
    /// <summary>
    /// Yielded once per loop pass in the fade coroutines, so each pass resumes a frame later and
    /// advances by Time.deltaTime.
    /// </summary>
    private YieldInstruction fadeInstruction = new YieldInstruction();
    /// <summary>
    /// Set by FadeIn three seconds after its fade finishes; Update waits for it before fading the
    /// executed banner out.
    /// </summary>
    private bool bIsFadein;
    private bool bIsFadeAusgefuehrt;
    private bool bIsFadeout;
    private bool bIsChangeLevel;

    /// <summary>
    /// Added to the time since level load when GlobalVar.globalZeit is computed in Update.
    /// </summary>
    private int nTMPglobalZeit;
    /// <summary>
    /// Score at level start, written back on failure so points earned in the failed attempt are
    /// dropped.
    /// </summary>
    private int nTMPglobalPunkte;

    // Start is called before the first frame update
    void Start()
    {
        GlobalVar.globalZielErreicht = 0;
        GlobalVar.globalMissionErfolg = false;
        GlobalVar.globalMissionFehlgeschlagen = false;

        // Every level starts with these values for life, elapsed time and shot count.
        GlobalVar.globalLeben = 50;
        GlobalVar.globalZeit = 0;
        GlobalVar.globalSchuss = 0;

        GlobalVar.globalTreffer = 0;

        // Values 1 to 5 pick EN, FR, SP, RU and CN; any other value, including 0, falls back to
        // the DE banners.
        switch (GlobalVar.globalLanguage)
        {
            case 1:
                hAusgefuehrt = hAusgefuehrt_EN;
                hFehlgeschlagen = hFehlgeschlagen_EN;
                hErfolgreich = hErfolgreich_EN;
                break;
            case 2:
                hAusgefuehrt = hAusgefuehrt_FR;
                hFehlgeschlagen = hFehlgeschlagen_FR;
                hErfolgreich = hErfolgreich_FR;
                break;
            case 3:
                hAusgefuehrt = hAusgefuehrt_SP;
                hFehlgeschlagen = hFehlgeschlagen_SP;
                hErfolgreich = hErfolgreich_SP;
                break;
            case 4:
                hAusgefuehrt = hAusgefuehrt_RU;
                hFehlgeschlagen = hFehlgeschlagen_RU;
                hErfolgreich = hErfolgreich_RU;
                break;
            case 5:
                hAusgefuehrt = hAusgefuehrt_CN;
                hFehlgeschlagen = hFehlgeschlagen_CN;
                hErfolgreich = hErfolgreich_CN;
                break;
            default:
                hAusgefuehrt = hAusgefuehrt_DE;
                hFehlgeschlagen = hFehlgeschlagen_DE;
                hErfolgreich = hErfolgreich_DE;
                break;
        }

        nTMPglobalPunkte = GlobalVar.globalPunkte;
    }

    // Update is called once per frame
    void Update()
    {
        if (GlobalVar.globalMissionFehlgeschlagen)
        {
            // This runs every frame while failure is set, so the score stays at the level-start
            // value even if points are added afterwards.
            GlobalVar.globalPunkte = nTMPglobalPunkte;
            GlobalVar.globalMissionErfolg = false;
            GlobalVar.globalZielErreicht = 0;
            // The failure and success paths share bIsChangeLevel, so only one
            // banner-plus-scene-change sequence is ever started.
            if (!bIsChangeLevel)
            {
                bIsChangeLevel = true;
                StartCoroutine(FadeIn(hFehlgeschlagen));
                StartCoroutine(ChangeLevel());
            }
        }

        if (GlobalVar.globalMissionErfolg)
        {
            if (!bIsFadeAusgefuehrt)
            {
                bIsFadeAusgefuehrt = true;
                StartCoroutine(FadeIn(hAusgefuehrt));
            }
            // bIsFadein turns true about 4 seconds after success (1 s fade plus a 3 s hold), and
            // only then does the executed banner fade out.
            if (bIsFadein && !bIsFadeout)
            {
                bIsFadeout = true;
                StartCoroutine(FadeOut(hAusgefuehrt));
            }

            // A landing counts only after mission success; it starts the success banner and the
            // delayed scene load.
            if (GlobalVar.globalLandung && !bIsChangeLevel)
            {
                bIsChangeLevel = true;
                StartCoroutine(FadeIn(hErfolgreich));
                StartCoroutine(ChangeLevel());
            }
        }
        else
        {
            // The clock runs only until success and then stays frozen; for example, 42.9 s since
            // load with an offset of 0 gives 42.
            GlobalVar.globalZeit = (int)Time.timeSinceLevelLoad + nTMPglobalZeit;
        }
    }

    IEnumerator ChangeLevel()
    {
        // The 2 s wait lets the result banner finish its 1 s fade-in before the scene is replaced.
        yield return new WaitForSeconds(2f);
        SceneManager.LoadScene(_setScene);
    }

    /// <summary>
    /// Lowers alpha from 1 to 0 over fadeTime and keeps the image's colour; Clamp01 makes it end at
    /// exactly 0 when the last frame overshoots (elapsed 1.02 s gives 0).
    /// </summary>
    IEnumerator FadeOut(Image image)
    {
        float elapsedTime = 0.0f;
        Color c = image.color;

        while (elapsedTime < fadeTime)
        {
            yield return fadeInstruction;
            elapsedTime += Time.deltaTime;
            c.a = 1.0f - Mathf.Clamp01(elapsedTime / fadeTime);
            image.color = c;
        }
    }

    /// <summary>
    /// Raises alpha from 0 to 1 over fadeTime, then holds for 3 s before signalling Update through
    /// bIsFadein.
    /// </summary>
    IEnumerator FadeIn(Image image)
    {
        float elapsedTime = 0.0f;
        Color c = image.color;

        while (elapsedTime < fadeTime)
        {
            yield return fadeInstruction;
            elapsedTime += Time.deltaTime;
            c.a = Mathf.Clamp01(elapsedTime / fadeTime);
            image.color = c;
        }

        yield return new WaitForSeconds(3.0f);
        bIsFadein = true;
    }

}
