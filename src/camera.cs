/*
 * Positions a third-person camera rig: LateUpdate moves the rig onto the player's cameraBase, and
 * Update slides the rig's first child along the direction it started in, pulling it closer when a
 * Linecast toward the full 3-unit offset hits something, and easing there at Time.deltaTime * 30.
 */
using UnityEngine;

public class camera : MonoBehaviour
{
    public GameObject player;
    private GameObject target;
    private Vector3 dollydir;
    public float distance;
    private float maxDistance = 3f;
    private float minDistance = 0.55f;


    // Use this for initialization
    void Start()
    {
        player = GameObject.FindWithTag("Player");
        target = player.GetComponent<player>().cameraBase;
        dollydir = transform.GetChild(0).transform.localPosition.normalized;

        distance = transform.GetChild(0).transform.localPosition.magnitude;
    }

    void LateUpdate()
    {
        transform.position = target.transform.position;


    }
    void Update()
    {
        Vector3 desiredCameraPos = transform.TransformPoint(dollydir * this.maxDistance);
        RaycastHit hit;
        if (Physics.Linecast(transform.position, desiredCameraPos, out hit))
        {
            // A hit at 2 units gives 1.8; one at 0.4 gives 0.36, raised to the 0.55 minimum.
            distance = Mathf.Clamp(hit.distance * 0.9f, this.minDistance, this.maxDistance);
        }
        else
        {
            distance = maxDistance;
        }

        transform.GetChild(0).transform.localPosition = Vector3.Lerp(transform.GetChild(0).transform.localPosition, dollydir * distance, Time.deltaTime * 30);
    }

    void OnDrawGizmos()
    {

    }
}
