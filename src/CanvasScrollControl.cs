/*
 * Shows or hides a menu object when Tab or the controller's Back or One button is pressed,
 * starting hidden. Space or a touchpad press writes the value of GlobalVar.globalScrollMenu into a
 * text field. If that value is 2, it loads the scene named in sGoScene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CanvasScrollControl : MonoBehaviour
{
    [SerializeField] GameObject _menu;
    [SerializeField] Text _selectedItemInfo;
    /// <summary>
    /// The scene to load when the selection is 2. Loading it by name only works if the scene is in
    /// the build settings.
    /// </summary>
    [SerializeField] string sGoScene = "Hangar";



    /// <summary>
    /// Tracks whether _menu is active. Start applies this value, so the menu begins hidden.
    /// </summary>
    bool isShowing = false;
    // Start is called before the first frame update
    void Start()
    {
        _menu.SetActive(isShowing);

    }

    // Update is called once per frame
    void Update()
    {
        //Menu
        if (Input.GetKeyDown(KeyCode.Tab) || OVRInput.GetDown(OVRInput.Button.Back, OVRInput.Controller.Active) || OVRInput.GetDown(OVRInput.Button.One, OVRInput.Controller.Active))
        {
            isShowing = !isShowing;
            _menu.SetActive(isShowing);
        }
        //Menu
        if (Input.GetKeyDown(KeyCode.Space) || OVRInput.GetDown(OVRInput.Button.PrimaryTouchpad, OVRInput.Controller.Active))
        {
            _selectedItemInfo.text = string.Format("Selected {0}", GlobalVar.globalScrollMenu);
            if (GlobalVar.globalScrollMenu == 2)
            {
                // Skips reloading when the target scene is already active, so pressing again
                // inside it does nothing.
                if (SceneManager.GetActiveScene().name != sGoScene)
                {
                    SceneManager.LoadScene(sGoScene);
                }

            }
        }
    }
}
