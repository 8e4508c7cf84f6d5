/*
 * Places minimap icons for the player plane, the zeppelin and a target object by dividing their
 * world x and z by nPosMove. It also turns the plane icon by the negative stored heading. The
 * zeppelin and target icons move only while their objects exist, so a destroyed object's icon
 * stays at its last position.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapPositionScript : MonoBehaviour
{
    [SerializeField]
    private GameObject hStuka;
    [SerializeField]
    private RectTransform iStuka;
    Vector3 nAngles;
    Vector3 nTempPos;
    Vector2 nTempMap;
    /// <summary>
    /// World-to-map divisor: world x 700 and z -350 become map position (200, -100).
    /// </summary>
    float nPosMove = 3.5f;

    [SerializeField]
    private GameObject hGrafzeppelin;
    [SerializeField]
    private RectTransform iGrafzeppelin;
    Vector3 nTempPosGZ;
    Vector2 nTempMapGZ;

    [SerializeField]
    private GameObject hZielObjekt;
    [SerializeField]
    private RectTransform iZielObjekt;
    Vector3 nTempPosZO;
    Vector2 nTempMapZO;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        nAngles = transform.rotation.eulerAngles;
        // Negating the heading turns the icon the opposite way from a positive UI z rotation, so
        // on the flat map it follows the plane's turns.
        iStuka.rotation = Quaternion.Euler(nAngles.x, nAngles.y, -GlobalVar.globalKompass);

        nTempPos = hStuka.transform.position;
        nTempMap.x = nTempPos.x / nPosMove;
        // World z becomes map y because the map is a top-down view; height is ignored.
        nTempMap.y = nTempPos.z / nPosMove;
        iStuka.anchoredPosition = nTempMap;

        // A destroyed GameObject tests false here, which stops updates and avoids accessing its
        // transform.
        if (hGrafzeppelin)
        {
            nTempPosGZ = hGrafzeppelin.transform.position;
            nTempMapGZ.x = nTempPosGZ.x / nPosMove;
            nTempMapGZ.y = nTempPosGZ.z / nPosMove;
            iGrafzeppelin.anchoredPosition = nTempMapGZ;
        }

        // Same guard for the target object, whose icon stays put once the object is destroyed.
        if (hZielObjekt)
        {
            nTempPosZO = hZielObjekt.transform.position;
            nTempMapZO.x = nTempPosZO.x / nPosMove;
            nTempMapZO.y = nTempPosZO.z / nPosMove;
            iZielObjekt.anchoredPosition = nTempMapZO;
        }
    }
}
