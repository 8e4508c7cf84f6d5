/*
 * Loops an object through a list of points, moving at a fixed distance per frame.
 */
using System.Collections.Generic;
using UnityEngine;

public class Waypoint1MoveScript : MonoBehaviour
{
    [SerializeField] private List<Transform> points = new List<Transform>();
    [SerializeField] private float nSpeed = 0.3f;
    /// <summary>
    /// Starts at 1 because Start already puts the object on points[0].
    /// </summary>
    private int activeWaypointIndex = 1;

    // Start is called before the first frame update
    void Start()
    {
        transform.position = points[0].position;
    }

    // Update is called once per frame
    void Update()
    {
        // nSpeed is a distance per frame, not scaled by time.
        transform.position = Vector3.MoveTowards(transform.position, points[activeWaypointIndex].position, nSpeed);

        if (transform.position == points[activeWaypointIndex].position)
        {
            // With three points the targets run 1, 2, 0, 1 and so on; the list needs at least two
            // points, since index 1 is read first.
            if (activeWaypointIndex < points.Count - 1)
            {
                activeWaypointIndex++;
            }
            else
            {
                activeWaypointIndex = 0;
            }
        }
    }
}
