/*
 * Holds an ordered list of waypoint transforms, reversed in place once at Start when check is set,
 * and draws them in the editor as translucent cyan spheres joined by red lines, plus a line
 * closing the loop from the last point back to the first.
 */
using System.Collections.Generic;
using UnityEngine;

public class AIWayPoints : MonoBehaviour {

    public List<Transform> waypoints = new List<Transform>();

    public bool check;
    // Use this for initialization
	void Start () {
        //true to reverse the waypoints
        if (check)
        {
            // The reversal happens once at Start, so any code reading waypoints after Start sees
            // the reversed order.
            waypoints.Reverse();
        }
    }

    //rysuje i pozwala nam sledzic uklad waypointow
    void OnDrawGizmos()
    {
        for (int i = 0; i < waypoints.Count; i++)
        {
            Gizmos.color = new Color (0,1,1,0.3f);
            if (waypoints[i] == null) continue;
            Gizmos.DrawSphere(waypoints[i].transform.position, 0.25f);

            if (i < waypoints.Count - 1 && waypoints[i] != null && waypoints[i + 1] != null && waypoints.Count > 0)
            {
                Gizmos.color = Color.red;

                if (i < waypoints.Count - 1)
                {
                    Gizmos.DrawLine(waypoints[i].position, waypoints[i + 1].position);
                }
             
                // Needs at least three points, and is redrawn on every step where i < Count - 2:
                // with four points it is drawn twice, with two points never.
                if (i < waypoints.Count - 2 && waypoints[0] != null && waypoints[waypoints.Count - 1] != null)
                {
                    Gizmos.DrawLine(waypoints[waypoints.Count - 1].position, waypoints[0].position);
                }
                
            }
        }
    }
}
