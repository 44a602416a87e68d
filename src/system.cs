/*
 * Runs the enemy spawner. Every DownloadSaniye seconds, Update rolls an enemy kind and passes it
 * to zorluk, which instantiates it at a spawn point of the current Room while CurrentZombiePoint
 * is below MaxZombiePoint. Room picks the spawn arrays and difficulty rules, and score raises the
 * cap and shortens the random waits. In Room 2 a timed mutant spawn and a rare special event also
 * run. The class drives the money popup and reloads scene 0 after the game-over screen.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class system : MonoBehaviour {
	public GameObject[] zombie;
	public Transform[] spawnPoints;
	public int KapıDurumu;
	public int CurrentZombiePoint;
	public int MaxZombiePoint = 2;

	public int para;
	public int puan;
	public Text paraText;
	public Text paraTargetText;
	public int paraTarget;
	/// <summary>
	/// Popup timer. The start value of 2.5 keeps the popup hidden. A value below 1.7 shows
	/// "+paraTarget" until the timer counts past 1.7; Update then hides the popup, clears
	/// paraTarget and parks the timer at 3.
	/// </summary>
	public float paraTargetSüre = 2.5f;
	public int kol_Para = 2;
	public int legen_para = 1;
	public int tam_para = 1;
	public int final_para = 5;
	public int[] DeadEnemyCount = new int[4];

	public int normal;
	public int kosanZombi = 11;
	public int kosan;
	public int wolfZombi = 20;
	public int wolfCount;

	public Transform[] SpawnPoint_Yer;
	public int Room;

	public float DownloadSaniye;
	public float saniye;
	/// <summary>
	/// Upper bound of the random wait drawn after each tick. At 0 the wait is 0, so a spawn is
	/// tried every frame, limited only by MaxZombiePoint.
	/// </summary>
	public float DS_Top = 10;

	public GameObject kurt_Prefab;
	public bool gameOver;

	public int Survival_dk;
	public float Survival_sn;

	/// <summary>
	/// 3 means idle and lets Room 2 roll a new event. Any other value makes Update call
	/// özelOlasılıklar every frame until the event sets it back to 3.
	/// </summary>
	public int özelOlasılık = 3;
	public float özelOlasılıkSaniye;

	public bool durdur;

	public int SpecialRoll; 	//yüzde değeri
	public int SpecialEventKind;

	public GameObject mutant;
	public float mutantTime;
	public float mutantTargetTime;


	void Start () {
		paraText.text = ""+para;
		// Int Random.Range excludes its maximum, so the first wait is 5 to 19 seconds and the
		// first mutant target is 60 to 99 seconds.
		DownloadSaniye = UnityEngine.Random.Range(5, 20);
		mutantTargetTime = (UnityEngine.Random.Range(60, 100));
	}

	void Update () {
		// The mutant timer runs only in Room 2 and only while not paused. Once due, it waits for
		// room under the cap, then spawns one mutant and draws a 150 to 299 second target.
		if(Room == 2){
			if(mutantTime < mutantTargetTime){
				if(!durdur){
					mutantTime += Time.deltaTime;
				}
			}else{
				if(CurrentZombiePoint < MaxZombiePoint){
					mutantTime = 0;
					int nokta = UnityEngine.Random.Range(0, SpawnPoint_Yer.Length);
					Instantiate(mutant, SpawnPoint_Yer[nokta].position, mutant.transform.rotation);
					CurrentZombiePoint++;
					mutantTargetTime = (UnityEngine.Random.Range(150, 300));
				}
			}
		
		}


		if(paraTargetSüre < 1.7f){
			paraTargetSüre += Time.deltaTime;
			paraTargetText.enabled = true;
			paraTargetText.text = "+"+paraTarget;

		}
		if(paraTargetSüre > 1.7f && paraTargetSüre < 3){
			paraTargetText.enabled = false;
			paraTarget = 0;
			paraTargetSüre = 3;
		}



		if(saniye < DownloadSaniye){
			saniye += Time.deltaTime;

		}else{
			if(Room == 0){
				int rasgele = UnityEngine.Random.Range(0, kosanZombi);
				if(rasgele == 0){
					zorluk(spawnPoints, 1);
				}
				else{
					zorluk(spawnPoints, 0);
				}
				DownloadSaniye = UnityEngine.Random.Range(0, DS_Top);

				// Past score 600, each tick lowers kosanZombi by one down to 2 and zeroes DS_Top.
				// Nine ticks take the kosan chance from 1 in 11 to 1 in 2.
				if(puan > 40 && puan < 100){
					DS_Top = 9;
				}
				if(puan > 100 && puan < 200){
					MaxZombiePoint = 3;
					DS_Top = 8;
				}
				if(puan > 200 && puan < 600){
					MaxZombiePoint = 4;
				}
				if(puan > 600 && kosanZombi > 2){
					kosanZombi--;
					DS_Top = 0;
				}
			}
			if(Room == 1){
				int rasgele = UnityEngine.Random.Range(0, kosanZombi);
				int rak = UnityEngine.Random.Range(0, wolfZombi);

				// The kurt roll is checked first. With wolfZombi 20 and kosanZombi 11, a tick
				// gives kurt 1/20, kosan 19/20 × 1/11, and a normal zombie otherwise.
				if(rak == 0){
					zorluk(spawnPoints, 2);
				}
				else if(rasgele == 0){
					zorluk(spawnPoints, 1);
				}
				else{
					zorluk(spawnPoints, 0);
				}

				DownloadSaniye = UnityEngine.Random.Range(0, DS_Top);
				if(puan > 1300 && wolfZombi > 1){
					wolfZombi--;
					if(DS_Top > 1)
						DS_Top--;
				}
			}
			if(Room == 2){
				int rasgele = UnityEngine.Random.Range(0, kosanZombi);
				int rak = UnityEngine.Random.Range(0, wolfZombi);
				if(rak == 0){
					if(!durdur)
						zorluk(SpawnPoint_Yer, 2);
				}
				else if(rasgele == 0){
					if(!durdur)
						zorluk(SpawnPoint_Yer, 1);
				}
				else{
					if(!durdur)
						zorluk(SpawnPoint_Yer, 0);
				}
				DownloadSaniye = UnityEngine.Random.Range(0, DS_Top);	

				// A new event is rolled only while idle. SpecialRoll 0 to 3 out of 0 to 99 starts
				// one, a 4% chance per tick, and SpecialEventKind 0 to 2 picks which.
				if(özelOlasılık == 3){
					SpecialRoll = UnityEngine.Random.Range(0,100);
					SpecialEventKind = UnityEngine.Random.Range(0,3);
				}
				if(SpecialRoll < 4){
					özelOlasılık = 4;
				}
				
			}
			saniye = 0; 
		}
		if(özelOlasılık != 3){
			özelOlasılıklar();
		}
	}

	/// <summary>
	/// Event 0 forces zero waits for 15 seconds, then sets DS_Top to 7. Event 1 pauses Room 2
	/// spawning for 20 seconds. Event 2 runs serpiştirme once and ends at once.
	/// </summary>
	void özelOlasılıklar(){
		if(SpecialEventKind == 0){
			if(özelOlasılıkSaniye < 15){
				DS_Top = 0;
				özelOlasılıkSaniye += Time.deltaTime;
				print("ö1");
			}
			else{
				DS_Top = 7;
				özelOlasılıkSaniye = 0;
				özelOlasılık = 3;
			}
		}
		if(SpecialEventKind == 1){
			if(özelOlasılıkSaniye < 20){
				durdur = true;
				özelOlasılıkSaniye += Time.deltaTime;
				print("ö2");
			}
			else{
				durdur = false;
				özelOlasılıkSaniye = 0;
				özelOlasılık = 3;
			}
		}
		if(SpecialEventKind == 2){
			serpiştirme();
			özelOlasılık = 3;
			print("ö3");
		}
	}

	/// <summary>
	/// Spawns either 2 to 4 random zombie prefabs flagged kosanZombi or exactly 2 kurt_Prefab
	/// copies at points from yerEdin. It does not check MaxZombiePoint, so CurrentZombiePoint can
	/// go past the cap.
	/// </summary>
	void serpiştirme(){
		int serp = UnityEngine.Random.Range(0,2);
		if(serp == 0){
			print("ard1");
			int sayı = UnityEngine.Random.Range(2, 5);
			for (int i = 0; i < sayı; i++) {
				Vector3 s = yerEdin (spawnPoints);
				int ty = UnityEngine.Random.Range (0, zombie.Length);
				GameObject zom = Instantiate(zombie[ty], s, zombie[ty].transform.rotation);
				zom.GetComponent<ZombieController> ().kosanZombi = true;
				CurrentZombiePoint++;
				kosan++;
			}
		}
		if(serp == 1){
			print("ard2");
			for (int i = 0; i < 2; i++) {
				Vector3 s = yerEdin (spawnPoints);
				Instantiate (kurt_Prefab, s, kurt_Prefab.transform.rotation);
				CurrentZombiePoint++;
				wolfCount++;
			}
		}
	}

	/// <summary>
	/// Room 0 never picks the last entry of poss, and Room 1 uses all of poss. Room 2 ignores poss
	/// and uses SpawnPoint_Yer, and any other Room returns the zero vector.
	/// </summary>
	Vector3 yerEdin(Transform[] poss){
		Vector3 yer = new Vector3();

		if(Room == 0){
			int nokta = UnityEngine.Random.Range(0, poss.Length-1);
			yer = poss[nokta].position;
		}
		if(Room == 1){
			int nokta = UnityEngine.Random.Range (0, poss.Length);
			yer = poss[nokta].position;
		}
		if(Room == 2){
			int nokta = UnityEngine.Random.Range (0, SpawnPoint_Yer.Length);
			yer = SpawnPoint_Yer[nokta].position;
		}
		return yer;	
	}

	/// <summary>
	/// Kinds 0 and 1 spawn a random zombie prefab, with kind 1 also flagged kosanZombi; kind 2
	/// spawns kurt_Prefab. Each spawn raises CurrentZombiePoint and its own counter, and nothing
	/// happens at the cap.
	/// </summary>
	void zorluk(Transform[] pos, int tür){
		if(CurrentZombiePoint < MaxZombiePoint){
			if(Room == 0){
				int nokta = UnityEngine.Random.Range(0, spawnPoints.Length-1);
				GameObject kullanılcak;

				int ty = UnityEngine.Random.Range (0, zombie.Length);

				if(tür == 0 || tür == 1){
					kullanılcak = zombie[ty];
				}else{
					kullanılcak = kurt_Prefab;
				}
				GameObject zomm = Instantiate(kullanılcak, pos[nokta].position, kullanılcak.transform.rotation);
				if(tür == 0){
					
					CurrentZombiePoint++;
					normal++;
				}
				if(tür == 1){
					zomm.GetComponent<ZombieController>().kosanZombi = true;
					CurrentZombiePoint++;
					kosan++;
				}
				if(tür == 2){
					CurrentZombiePoint++;
					wolfCount++;
				}
			}
			if(Room == 1){
				int nokta = UnityEngine.Random.Range (0, spawnPoints.Length);

				GameObject kullanılcak;

				int ty = UnityEngine.Random.Range (0, zombie.Length);

				if(tür == 0 || tür == 1){
					kullanılcak = zombie[ty];
				}else{
					kullanılcak = kurt_Prefab;
				}
				GameObject zomm = Instantiate(kullanılcak, pos[nokta].position, kullanılcak.transform.rotation);
				if(tür == 0){
					CurrentZombiePoint++;
					normal++;
				}
				if(tür == 1){
					zomm.GetComponent<ZombieController>().kosanZombi = true;
					CurrentZombiePoint++;
					kosan++;
				}
				if(tür == 2){
					CurrentZombiePoint++;
					wolfCount++;
				}
			}
			if(Room == 2){
				int nokta = UnityEngine.Random.Range (0, SpawnPoint_Yer.Length);
				GameObject kullanılcak;

				int ty = UnityEngine.Random.Range (0, zombie.Length);

				if(tür == 0 || tür == 1){
					kullanılcak = zombie[ty];
				}else{
					kullanılcak = kurt_Prefab;
				}
				GameObject zomm = Instantiate(kullanılcak, pos[nokta].position, kullanılcak.transform.rotation);
				if(tür == 0){
					CurrentZombiePoint++;
					normal++;
				}
				if(tür == 1){
					zomm.GetComponent<ZombieController>().kosanZombi = true;
					CurrentZombiePoint++;
					kosan++;
				}
				if(tür == 2){
					CurrentZombiePoint++;
					wolfCount++;
				}
			}
		}
	}
	/// <summary>
	/// Does nothing until the Player-tagged object's GameOverScreenSecond exceeds 3.
	/// </summary>
	public void LoadFirstLevel(){
		if(GameObject.FindWithTag("Player").GetComponent<player>().GameOverScreenSecond > 3){
			Application.LoadLevel(0);
		}
	}
}
