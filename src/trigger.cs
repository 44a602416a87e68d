/*
 * Moves an enemy along a jump path. Touching a "jumppalet" trigger stores the path on the
 * ZombieController and sets jump. Update then moves the object toward each child of the path in
 * turn, with the Rigidbody kinematic and the agent disabled. After the last child and a short
 * wait, physics and the agent are restored and the component destroys itself, so each enemy
 * follows only one path.
 */
using UnityEngine;

public class trigger : MonoBehaviour {

	public ZombieController Bone;
	public Animator anim;
	public float wait;
	public bool mutant;
	float speed;

	void Start () {
		Bone = GetComponent<ZombieController>();
		// Kurt objects use the Animator on their root; others use the one on their third child.
		if(transform.GetChild(0).name != "kurt"){
			anim = transform.GetChild(2).GetComponent<Animator>();
		}else{
			anim = GetComponent<Animator>();
		}
		if(GetComponent<boss>() != null){
			speed = 6;
		}else{
			speed = 4;
		}
	}
	
	void OnTriggerEnter(Collider coll){
		if(coll.transform.tag == "jumppalet"){
			Bone.jumpPalet = coll.transform;
			Bone.jump = true;
		}
	}
	void OnTriggerStay(Collider coll){
		if(coll.transform.tag == "jumppalet"){
			Bone.jumpPalet = coll.transform;
			Bone.jump = true;
			// Kurt enemies are also lifted 5 units per second while inside the trigger and past
			// the first point.
			if(Bone.kurt){
				if(Bone.jumpPoint > 0){
					transform.position = new Vector3(transform.position.x, transform.position.y + Time.deltaTime * 5, transform.position.z);
				}
			}
		}
	}
	
	void Update () {
		if(Bone.jump){
			if(!Bone.dead){
				anim.SetBool("jump", true);
				GetComponent<Rigidbody>().isKinematic = true;
				if(Bone.agent.enabled){
					Bone.agent.enabled = false;
				}
				// A point counts as reached within 0.4 units. Speed is 6 with a boss component and
				// 4 otherwise, so a 2-unit gap takes half a second for a regular enemy.
				if(Vector3.Distance(transform.position, Bone.jumpPalet.GetChild(Bone.jumpPoint).position) > 0.4f){
					transform.position = Vector3.MoveTowards(transform.position, Bone.jumpPalet.GetChild(Bone.jumpPoint).position, Time.deltaTime * speed);
				}else{
					if(Bone.jumpPoint < Bone.jumpPalet.childCount-1){
						Bone.jumpPoint++;
					}
				}
				// The end wait is 2 seconds for non-kurt enemies and 0.9 seconds for kurt ones.
				if(Bone.jumpPoint >= Bone.jumpPalet.childCount-1){
					if(!Bone.kurt){
						wait += Time.deltaTime;
						if(wait > 2){
							Bone.jump = false;
							GetComponent<Rigidbody>().useGravity = true;
							GetComponent<Rigidbody>().isKinematic = false;
							anim.SetBool("jump", false);
							if(!Bone.agent.enabled){
								Bone.agent.enabled = true;
							}
							Destroy(GetComponent<trigger>());
						}
					}else{
						wait += Time.deltaTime;
						if(wait > 0.9f){
							Bone.jump = false;
							GetComponent<Rigidbody>().useGravity = true;
							GetComponent<Rigidbody>().isKinematic = false;
							anim.SetBool("jump", false);
							if(!Bone.agent.enabled){
								Bone.agent.enabled = true;
							}
							Destroy(GetComponent<trigger>());
						}
					}
				}
			}
		}
	}
}
