using UnityEngine;

public class CanvasScrollItemScript : MonoBehaviour
{
    [SerializeField] private int nScrollMenu;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Pointing at the entry selects it: its number goes to GlobalVar.globalScrollMenu.
    /// </summary>
    void OnVRMove()
    {
        GlobalVar.globalScrollMenu = nScrollMenu;
    }

    void OnVREnter()
    {
    }

    void OnVRExit()
    {
    }
}
