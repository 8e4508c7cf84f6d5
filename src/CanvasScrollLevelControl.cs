/*
 * Runs a scroll menu and switches the view between two aircraft objects. Tab, Back or One toggles
 * the menu, and its visibility is copied to GlobalVar.globalViewScrollMenu every frame. Space or
 * the index trigger then acts on GlobalVar.globalScrollMenu: 1 shows the cockpit object, 2 loads
 * _goScene, and any other value shows the fly object. After any of these, the menu closes. At the
 * end of every frame, the camera object is placed at the pose that matches isChange.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CanvasScrollLevelControl : MonoBehaviour
{
    [SerializeField] GameObject _scrollMenu;
    [SerializeField] string _goScene;

    [SerializeField] GameObject _Gamera;
    [SerializeField] GameObject _GameraPositionFly;
    [SerializeField] GameObject _StukaFly;
    [SerializeField] GameObject _CameraPositionCockpit;
    [SerializeField] GameObject _StukaCockpit;

    bool isShowing = false;
    /// <summary>
    /// 1 selects the cockpit view and 0 the fly view. It is read at the end of every Update to
    /// choose the camera pose.
    /// </summary>
    int isChange;
    // Start is called before the first frame update
    void Start()
    {
        _scrollMenu.SetActive(isShowing);
        _StukaCockpit.SetActive(false);
        _StukaFly.SetActive(true);
        _Gamera.transform.position = _GameraPositionFly.transform.position;
        _Gamera.transform.rotation = _GameraPositionFly.transform.rotation;
        isChange = 0;
    }

    // Update is called once per frame
    void Update()
    {
        //Menu
        if (Input.GetKeyDown(KeyCode.Tab) || OVRInput.GetDown(OVRInput.Button.Back, OVRInput.Controller.Active) || OVRInput.GetDown(OVRInput.Button.One, OVRInput.Controller.Active))
        {
            isShowing = !isShowing;
            _scrollMenu.SetActive(isShowing);
        }
        // Written every frame, not only on a toggle. A close done by the selection branch below
        // therefore reaches the global on the next frame.
        GlobalVar.globalViewScrollMenu=isShowing;
        //Wechsel
        if (Input.GetKeyDown(KeyCode.Space) || OVRInput.GetDown(OVRInput.Button.PrimaryIndexTrigger, OVRInput.Controller.Active))
        {
            if (GlobalVar.globalScrollMenu == 1)
            {
                _StukaCockpit.SetActive(true);
                _StukaFly.SetActive(false);
                isChange = 1;
            }
            else if (GlobalVar.globalScrollMenu == 2)
            {
                // Selection 2 leaves isChange as it was. If _goScene is already active, nothing
                // loads, and the current view stays while the menu still closes.
                if (SceneManager.GetActiveScene().name != _goScene)
                {
                    SceneManager.LoadScene(_goScene);
                }
            }
            else
            {
                _StukaCockpit.SetActive(false);
                _StukaFly.SetActive(true);
                isChange = 0;
            }
            isShowing = false;
            _scrollMenu.SetActive(isShowing);
        }
        // The pose is copied every frame rather than once per switch, so the camera keeps
        // following the pose objects if they move.
        if (isChange == 1)
        {
            _Gamera.transform.position = _CameraPositionCockpit.transform.position;
            _Gamera.transform.rotation = _CameraPositionCockpit.transform.rotation;
        }
        else
        {
            _Gamera.transform.position = _GameraPositionFly.transform.position;
            _Gamera.transform.rotation = _GameraPositionFly.transform.rotation;
        }
    }
}
