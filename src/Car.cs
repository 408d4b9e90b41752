/*
 * Moves the object around a closed loop of waypoints taken from the children of path. Start copies
 * their world positions once; each physics step then moves forward, turns horizontally toward the
 * current waypoint, eases height toward it, and moves on to the next waypoint when close enough.
 */
using UnityEngine;
using System.Collections.Generic;

public class Car : MonoBehaviour
{

    [Header("Stats")]
    public float speed;
    public float verticalSpeed;
    public float rotationSpeed;
    public float propellerSpeed;

    [Header("References")]
    public GameObject path;
    private List<Vector3> points;
    public Transform[] propellers = new Transform[4];

    [Header("Other")]
    public float pointDetectingRadius = 0.5f;
    public float clostestDistance = 2f;

    /// <summary>
    /// Index of the current target waypoint.
    /// </summary>
    private int p;

    void Start()
    {
        points = new List<Vector3>();
        foreach (Transform point in path.transform)
        {
            points.Add(point.transform.position);
        }
    }

    void FixedUpdate()
    {
        transform.Translate(Vector3.forward * speed * Time.deltaTime);

        Vector3 direction = points[p] - transform.position;
        // Height is zeroed so turning stays horizontal; height is eased separately below.
        direction.y = 0f;

        // With rotationSpeed 2 and a 0.02 step, each step turns 4% of the way toward the target.
        direction = Vector3.Slerp(transform.forward, direction, rotationSpeed * Time.deltaTime);
        transform.rotation = Quaternion.LookRotation(direction);

        float y = Mathf.SmoothStep(transform.position.y, points[p].y, verticalSpeed * Time.deltaTime);
        transform.position = new Vector3(transform.position.x, y, transform.position.z);
        // The distance is three-dimensional, so height counts too.
        if (Vector3.Distance(points[p], transform.position) < pointDetectingRadius)
        {
            p++;
            // Wraps around, e.g. with 5 points index 4 goes back to 0.
            p %= points.Count;
        }

        foreach (Transform propeller in propellers)
        {
            propeller.Rotate(Vector3.forward * propellerSpeed * Time.deltaTime);
        }
    }

    void OnDrawGizmos()
    {
        if (points != null && points.Count > 1)
        {

            Gizmos.color = Color.green;
            for (int i = 0; i < points.Count - 1; i++)
            {
                Gizmos.DrawLine(points[i], points[i + 1]);
            }
            // Two points are already joined by the loop above.
            if (points.Count > 2)
            {
                Gizmos.DrawLine(points[points.Count - 1], points[0]);
            }

            Gizmos.color = Color.blue;
            Gizmos.DrawWireSphere(points[p], pointDetectingRadius);

        }
    }
}
