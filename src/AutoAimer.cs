/*
 * Keeps tracking lists that run parallel to nodes and picks the node closest to the camera's
 * forward direction. While scRight is dragging, it measures how that closeness changes. Update
 * turns the latest change into the snaple flag, then turns the camera rig toward the chosen node
 * when the node is slightly off-centre. trackNodes runs first each frame so that targetİndex and
 * deltaValue are current.
 */
using System.Collections.Generic;
using UnityEngine;

public class AutoAimer : MonoBehaviour
{

    public List<Transform> nodes = new List<Transform>();
    public List<float> angles = new List<float>();
    public List<float> deltas = new List<float>();
    public int targetİndex;
    public List<Vector3> lastNode = new List<Vector3>();
    public List<Vector3> lastNode2 = new List<Vector3>();
    public Transform cam;
    public Transform playerr;
    public GameObject otoAim_Obj;

    public bool snaple;
    public bool snaplendi;
    public float deltaValue;
    bool lastDirectionPositive;
    // Start is called before the first frame update
    void Start()
    {
        cam = GameObject.FindWithTag("cam").transform.GetChild(0);
        playerr = GameObject.FindWithTag("Player").transform;
    }
    // Update is called once per frame
    void Update()
    {

        trackNodes();

     

        // A zero delta keeps the last sign. A negative delta enables snapping and a positive one
        // disables it.
        if (deltaValue != 0)
        {
            if (deltaValue < 0)
                lastDirectionPositive = false;
            if (deltaValue > 0)
                lastDirectionPositive = true;
        }

        if (deltaValue > 0)
            snaple = false;
        if (deltaValue < 0)
            snaple = true;


        if(deltaValue==0)
        {
            if (lastDirectionPositive)
                snaple = false;
            else
                snaple = true;
        }

        if (angles.Count > 0)
        {
            // lastNode2 holds the camera position saved in trackNodes, so NodeDir points from the
            // camera to the target.
            Vector3 NodeDir=(nodes[targetİndex].position - lastNode2[targetİndex]).normalized;
            Vector3 playerExpectedDir = cam.forward.normalized;
            float nodeDirPlayerDetectedDirDif = Vector3.Angle(playerExpectedDir, NodeDir);

            // Snaps only when the target is between 1 and 15 degrees off the view. The rig copies
            // the rotation of otoAim_Obj's first child after that object looks at the node.
            if (nodeDirPlayerDetectedDirDif < 15 && nodeDirPlayerDetectedDirDif > 1 && snaple)
            {
                otoAim_Obj.transform.LookAt(nodes[targetİndex]);
                cam.transform.parent.rotation = otoAim_Obj.transform.GetChild(0).rotation;
            }

        }



    }

    void trackNodes()
    {
  
        // Entries are added or removed until the counts match, and removal always drops index 0.
        while (nodes.Count > angles.Count)
        {
            angles.Add(0);
            lastNode.Add(Vector3.zero);
            lastNode2.Add(Vector3.zero);
            deltas.Add(0);
        }
        while (nodes.Count < angles.Count)
        {
            angles.RemoveAt(0);
            lastNode.RemoveAt(0);
            lastNode2.RemoveAt(0);
            deltas.RemoveAt(0);
        }

    



        for (int i = 0; i < nodes.Count; i++)
        {

            Vector3 cP = nodes[i].position - cam.position;
            Vector3 dirNode = lastNode[i] - lastNode2[i];
            // The distance between unit vectors runs from 0 to 2 and grows with the angle, so a
            // smaller value means the node is nearer the view centre.
            float distance1 = Vector3.Distance(cam.forward.normalized, cP.normalized);
            float distance2 = Vector3.Distance(cam.forward.normalized, dirNode.normalized);

            float distanceNETICI=(distance1-distance2);
           // Algebraically this equals distance2: distance1 0.3 and distance2 0.1 give 0.2, then
           // 0.1.
           float distanceNETICI2=(distance1- distanceNETICI);

            lastNode[i] = nodes[i].position;
            lastNode2[i] = cam.position;

          



            if (GetComponent<player>().scRight.dragging)
            {
                deltas[i] = distanceNETICI2 - angles[i];

            }
            else deltas[i]= 0; 
          

            angles[i] = distance1;

        }



        for (int i2 = 0; i2 < angles.Count; i2++)
        {
             
                if (i2 == 0)
                {
                    targetİndex = 0;
                deltaValue = deltas[0];
            }
                // A tie keeps the earlier index, and deltaValue follows the winning node.
                if (angles[i2] < angles[targetİndex])
                {
                    targetİndex = i2;
                deltaValue = deltas[targetİndex];

            }
               
            

        }






    }
}
