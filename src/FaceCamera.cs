/*
 * Billboards this object. Start finds the objects tagged Player and cam, then Update turns this
 * transform each frame to face the cam object's first child.
 */
using UnityEngine;

public class FaceCamera : MonoBehaviour
{
    public Transform player;
    public ScreenRightInput right;
    public Transform camera;
    public int deger;
    float dis;
    private Vector3 firstPos, direction; private float move;

    void Start()
    {
        player = GameObject.FindWithTag("Player").transform;
        right = player.GetComponent<player>().scRight;
        camera = GameObject.FindWithTag("cam").transform;
    }

    void Update()
    {
        transform.LookAt(camera.GetChild(0).position);
    }
}
