using System.Collections;
using UnityEngine;

public class SceneEndeScript : MonoBehaviour
{
    [SerializeField] private int nWaitSeconds = 6;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(GotoToExit());
    }

    // Update is called once per frame
    void Update()
    {

    }

    private IEnumerator GotoToExit()
    {
        // Waits nWaitSeconds, 6 by default. Application.Quit has no effect inside the editor.
        yield return new WaitForSeconds(nWaitSeconds);
        Application.Quit();
    }
}
