/*
 * Runs when the player enters or stays in this trigger. It sets the spawner to Room 2 with cap 6,
 * DS_Top 7, kosanZombi 7 and wolfZombi 20, and marks every "zombie"-tagged ZombieController dead.
 * It then moves the two tables to masa_yerleri[0] and [1] and destroys its own object.
 */
using UnityEngine;

public class yer3Trigger : MonoBehaviour {

	public system SpawnManager;
	public Transform pompalı_Masası;
	public Transform silah_Masası;
	public Transform[] masa_yerleri;
	// Use this for initialization
	void Start () {
		SpawnManager = GameObject.FindWithTag("system").GetComponent<system>();
	}

	void OnTriggerEnter(Collider coll){
		if(coll.transform.gameObject.tag == "Player"){
			SpawnManager.Room = 2;
			üçüncü_yer_Açıldı();
		}
	}
	void OnTriggerStay(Collider coll){
		if(coll.transform.gameObject.tag == "Player"){
			SpawnManager.Room = 2;
			üçüncü_yer_Açıldı();
		}
	}

	void üçüncü_yer_Açıldı (){
		SpawnManager.wolfZombi = 20;
		SpawnManager.DS_Top = 7;
		SpawnManager.MaxZombiePoint = 6;
		SpawnManager.kosanZombi = 7;
		GameObject[] zombies = GameObject.FindGameObjectsWithTag("zombie");
		foreach(GameObject z in zombies){
			z.GetComponent<ZombieController>().dead = true;
		}
		pompalı_Masası.position = masa_yerleri[0].position;
		silah_Masası.position = masa_yerleri[1].position;
		silah_Masası.rotation = masa_yerleri[1].rotation;
		Destroy(gameObject);
	}
}
