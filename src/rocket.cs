/*
 * Turns toward the world point target.forward × 3000, or toward pos2 when biriki is set, then
 * flies forward at 16 units per second, is destroyed after 3 s and only prints when it collides.
 */
using UnityEngine;

public class rocket : MonoBehaviour {
	public Transform target;
	public Vector3 pos;
	public Vector3 pos2;
	private Vector3 startPos;
	public bool biriki;
	void Start()
	{
		target = GameObject.FindWithTag ("Player").transform.GetChild (0);
		pos =target.forward.normalized*3000;
		Destroy (gameObject,3);
		if (!biriki) {
						transform.LookAt (pos);
				} else {
			transform.LookAt (pos2);
		}
	}
	void Update()
	{
		transform.Translate (Vector3.forward*Time.deltaTime*16);


	}
	void OnCollisionEnter(Collision coll)
	{
		print ("boom");
	}

}
