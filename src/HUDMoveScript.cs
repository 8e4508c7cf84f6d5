/*
 * Slides a HUD element into place. Start records its scene position as the rest point and jumps it
 * to an offset start point, and Update then eases it back toward the rest point each frame.
 * ResetPosition, which the menu buttons call through SendMessage, replays the slide.
 */
using UnityEngine;

public class HUDMoveScript : MonoBehaviour
{
    [SerializeField] float nPower = 3.0f;
    [SerializeField] float nX = 0.0f;
    [SerializeField] float nY = 0.0f;
    [SerializeField] float nZ = 0.0f;

    Vector3 nDefaultPosition = new Vector3(0.0f, 0.0f, 0.0f);
    Vector3 nStartPostition = new Vector3(0.0f, 0.0f, 0.0f);

    // Use this for initialization
    void Start()
    {
        nDefaultPosition = transform.position;
        nStartPostition = new Vector3(nDefaultPosition.x + nX, nDefaultPosition.y + nY, nDefaultPosition.z + nZ);

        StartPosition();
    }

    // Update is called once per frame
    void Update()
    {
        // Each frame covers the fraction deltaTime * nPower of the remaining gap, so the motion
        // slows as it nears the rest point.
        transform.position = Vector3.Lerp(transform.position, nDefaultPosition, Time.deltaTime * nPower);
    }

    void StartPosition()
    {
        transform.position = nStartPostition;
    }

    //
    // View-Methoden
    //

    void ResetPosition()
    {
        transform.position = nStartPostition;
    }
}
