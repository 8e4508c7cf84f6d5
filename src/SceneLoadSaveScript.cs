using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneLoadSaveScript : MonoBehaviour
{
    [SerializeField] private GameObject hSaveLoad;
    [SerializeField] private string sScene = "Hangar";

    // Start is called before the first frame update
    void Start()
    {
        // hSaveLoad must have a LoadFile method, or SendMessage reports an error.
        hSaveLoad.transform.SendMessage("LoadFile");
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame, so a loaded level below 2 jumps to sScene.
        if (GlobalVar.globalLevel < 2)
        {
            SceneManager.LoadScene(sScene);
        }
    }
}
