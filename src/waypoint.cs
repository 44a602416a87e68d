/*
 * Shows a path in the editor. Each gizmo draw rebuilds node from every descendant transform except
 * its own and draws a white wire sphere of radius 0.2 at each, which overrides lineColor.
 */
using UnityEngine;
using System.Collections.Generic;

public class waypoint : MonoBehaviour {

	public GameObject bonee;
	public ZombieController boness;
	public Color lineColor = Color.white;
	public List<Transform> node = new List<Transform>();

	void Start () {
	
	}

	void OnDrawGizmos(){
		Gizmos.color = lineColor;
		Transform[] pathTransform = GetComponentsInChildren<Transform>();
		node = new List<Transform>();
		for(int i = 0; i < pathTransform.Length; i++){
			if(pathTransform[i] != transform)
				node.Add(pathTransform[i]);
		}
		for(int i = 0; i < node.Count; i++){
			Vector3 current = node[i].position;
			Gizmos.color = Color.white;
			Gizmos.DrawWireSphere(current, 0.2f);
		}
	}
}
