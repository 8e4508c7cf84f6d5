/*
 * Checks the Oculus platform entitlement at startup and branches on the result. On success it
 * loads sScene after nWaitSeconds. On failure it shows the quit layer for four seconds and then
 * quits the application. The callback only starts coroutines, and Update turns the layer on while
 * bViewQuitLayer is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Oculus.Platform;


public class IntroChangeSceneScript : MonoBehaviour
{
    [SerializeField] GameObject hQuitLayer;
    bool bViewQuitLayer;

    [SerializeField] string sScene = string.Empty;
    [SerializeField] int nWaitSeconds = 2;


    // Use this for initialization
    void Start()
    {
        Core.AsyncInitialize("YOUR_OCULUS_APP_ID");
        // The result arrives later through callbackMethod, so no scene change happens during
        // Start.
        Entitlements.IsUserEntitledToApplication().OnComplete(callbackMethod);

        bViewQuitLayer = false;        
    }

    // Update is called once per frame
    void Update()
    {
        if (bViewQuitLayer)
        {
            hQuitLayer.SetActive(true);
        }
    }

    IEnumerator GotoNextScene()
    {
        yield return new WaitForSeconds(nWaitSeconds);
        SceneManager.LoadScene(sScene);
    }

    IEnumerator GotoEnd()
    {
        // Setting the flag lets Update show the layer on the next frame, before the four-second
        // wait ends.
        bViewQuitLayer = true;

        yield return new WaitForSeconds(4.0f);
        GlobalVar.globalViewQuit = true;
        UnityEngine.Application.Quit();
    }

    void callbackMethod(Message msg)
    {
        if (!msg.IsError)
        {
            Debug.Log("OK");
            StartCoroutine(GotoNextScene());
        }
        else
        {
            // User is not entitled: show the quit layer, then quit the app
            Debug.Log("Not OK");

            StartCoroutine(GotoEnd());
        }

    }




}
