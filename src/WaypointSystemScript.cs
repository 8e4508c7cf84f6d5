/*
 * Draws editor gizmos for a waypoint list: a sphere of radius 1 at each point and red lines
 * between consecutive ones.
 */
using System.Collections.Generic;
using UnityEngine;

[ExecuteInEditMode]
public class WaypointSystemScript : MonoBehaviour
{
    [SerializeField] private List<Transform> waypoints = new List<Transform>();

    // Update is called once per frame
    void Update()
    {
    }

    private void OnDrawGizmos()
    {
        if (waypoints.Count > 0)
        {
            foreach(Transform pt in waypoints)
            {
                Gizmos.DrawSphere(pt.position, 1f);
            }

            // Spheres use the current gizmo colour; only the lines are red.
            Gizmos.color = Color.red;
            for (int i = 0; i < waypoints.Count - 1; i++)
            {
                Gizmos.DrawLine(waypoints[i].position, waypoints[i+1].position);
            }
        }
    }
}
