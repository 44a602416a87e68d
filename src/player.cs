/*
 * Controls the player's health, survival time, reloading and gun placement. Every health change
 * goes through can_düzenle, which clamps health, scales the bar and, at 0, runs game over with
 * results, saved bests and the reklam2 interstitial. Update counts survival time, regenerates
 * health 30 s after healSüre was last zeroed and steps the 2 s reload. LateUpdate moves the active
 * gun between hip and aim poses under GunPos using FireWeapon.rangeFloat. g1 and g2, which
 * onAnimator reads for hand IK, are switched between the reload grips and the gun's own.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class player : MonoBehaviour {
	// Target Point
	public Transform target;
	public Vector3 offset;
	private bool targetToDefaultPos = true;
	// Animator
	public Animator anim;

	// Screen Right Input
	public ScreenRightInput scRight;
	public Transform göğüs;
	public Transform g1;
	public Transform g2;
	public GameObject Göğüs;
	public float recoilWeight;
	public Vector3 offsetTo;
	public AudioClip[] gunAudio;

	private bool AteşBırak;
	private bool AteşBırak2;
	public Transform GunPos;
	public float MoveRecoil;
	public AudioClip stepSound;
	public float firstDistance;

	public GameObject cameraBase;
	private Vector3 dollyDir;
	private float MaxDistance;
	public Transform mahmut;
	public bool shotGunStore;
	public bool birinciKapi;
	public bool box;
	public bool ikinciKapi;
	public bool Reload;
	public Transform[] ReloadG;
	public Transform ReloadPoint;
	public float AimWeight;
	public float reloadSüre;
	public int ReloadStage;
	void Start()
	{

		// Child 4 must hold the Animator and child 0 the camera; the camera's local offset is
		// stored as a unit direction and a length.
		anim = transform.GetChild(4).GetComponent<Animator> ();
		Göğüs = anim.GetBoneTransform (HumanBodyBones.Chest).transform.gameObject;

		// Camera
		dollyDir = transform.GetChild (0).localPosition.normalized;
		MaxDistance = transform.GetChild (0).localPosition.magnitude;
		sys = GameObject.Find ("system").GetComponent<system> ();
	}
	public float can=100;
	public GameObject canBarı;
	public GameObject canvas1;
	public GameObject canvas2;
	public GameObject bloodScreen;
	public float GameOverScreenSecond;
	/// <summary>
	/// yön 0 subtracts deger, 1 adds it and any other value only re-clamps; health stays within 0
	/// to 100 and the bar's x scale is can/100, so 75 gives 0.75.
	/// </summary>
	public void can_düzenle(int deger,int yön)
	{
		if (yön == 0) {
			can -= deger;
		}
		if (yön == 1) {
			can += deger;
		}
		if (can < 0) {
			can = 0;
		}
		if (can > 100) {
			can = 100;
		}
		canBarı.transform.localScale = new Vector3 (can / 100f, 1, 1);
				// Game over stops the system, swaps to the result canvas, plays the death
				// animation, turns off layer 2 and aiming, and writes the score, time and four
				// kill counts.
				if (can <= 0) {
			sys.gameOver = true;
						canvas1.SetActive (false);
						canvas2.SetActive (true);
						sys.enabled = false;
			StartCoroutine (GetComponent<reklam2> ().ReklamiGoster ());
						anim.SetBool ("dead", true);
						anim.SetLayerWeight (2, 0);
						scRight.range = false;
						scRight.targetPoint.SetActive (false);
						GameObject klas = canvas2.transform.GetChild (0).GetChild (0).GetChild (3).gameObject;
						GameObject zmb = canvas2.transform.GetChild (0).GetChild (1).GetChild (3).gameObject;

			klas.transform.GetChild(0).GetComponent<Text> ().text = "" + sys.puan;
			klas.transform.GetChild(1).GetComponent<Text> ().text = "" + sys.Survival_dk+":";
			klas.transform.GetChild(2).GetComponent<Text> ().text = "" + (int)sys.Survival_sn;

					zmb.transform.GetChild (0).GetComponent<Text> ().text = "" + sys.DeadEnemyCount [0];
					zmb.transform.GetChild (1).GetComponent<Text> ().text = "" + sys.DeadEnemyCount [1];
					zmb.transform.GetChild (2).GetComponent<Text> ().text = "" + sys.DeadEnemyCount [2];
					zmb.transform.GetChild (3).GetComponent<Text> ().text = "" + sys.DeadEnemyCount [3];

			if (sys.puan > PlayerPrefs.GetInt("best")) {
				PlayerPrefs.SetInt ("best", sys.puan);
			}
			// Minutes are compared first and seconds only on a tie: with 3:20 stored, 3:45 saves
			// through the second test, while 4:05 saves through the first, and the second then
			// sees 5 > 5 as false.
			if (sys.Survival_dk > PlayerPrefs.GetInt ("bestDK")) {
				PlayerPrefs.SetInt ("bestDK",sys. Survival_dk);
				PlayerPrefs.SetInt ("bestSN",(int)sys.Survival_sn);
			}
			if (sys.Survival_dk == PlayerPrefs.GetInt ("bestDK") && (int)sys.Survival_sn > PlayerPrefs.GetInt ("bestSN")) {
				PlayerPrefs.SetInt ("bestDK",sys. Survival_dk);
				PlayerPrefs.SetInt ("bestSN",(int)sys.Survival_sn);}
					}
	}
	/// <summary>
	/// Flashes the blood overlay for 0.06 s and zeroes healSüre, so regeneration waits another 30
	/// s.
	/// </summary>
	public IEnumerator blood_Screen()
	{
		bloodScreen.SetActive (true);
		yield return new WaitForSeconds (0.06f);
		bloodScreen.SetActive (false);
		healSüre = 0;
	}
	public float healSüre;
	public float healSecond;
	public system sys;
	/// <summary>
	/// healSecond gathers frame time until it reaches süre, and then the next call resets it and
	/// adds 1 health; with 2.5 that is about 1 point every 2.5 s.
	/// </summary>
	void canEkle(float süre)
	{ 
		if (healSecond < süre) {
						healSecond += Time.deltaTime;
				} 
		else {
			healSecond = 0;
			can_düzenle (1, 1);
		}
	}
	public AudioClip reloadSound;
	public bool wait;
	void Update()
	{
		// Game time keeps running after death, so the two result panels appear after 3 s.
		if (can <= 0) {
			GameOverScreenSecond += Time.deltaTime;
						if (GameOverScreenSecond > 3) {
				canvas2.transform.GetChild(0).GetChild(0).gameObject.SetActive (true);
				canvas2.transform.GetChild(0).GetChild(1).gameObject.SetActive (true);
						}	
		} else {
			sys.Survival_sn += Time.deltaTime;
			// At 60 s the seconds reset to 0 and a minute is added, so 59.98 + 0.03 gives one more
			// minute and 0 s, and the 0.01 above 60 is dropped.
			if (sys.Survival_sn >= 60) {
				sys.Survival_dk++;
				sys.Survival_sn = 0;
			}
			if (healSüre < 30) {
				healSüre+=Time.deltaTime;
			} else {
				if (can < 100) {
					canEkle (2.5f);
				}
			}
		}
// A normal reload is skipped while FireWeapon runs its shotgun reload; the gun is parented to
// ReloadPoint at that weapon's child offset.
if (Reload&&!GetComponent<FireWeapon> ().shotGunReload) {
			GetComponent<FireWeapon> ().scRight.weapon2 = false;
			int wepID = GetComponent<weapon> ().weaponID;
			Transform[] wep = GetComponent<weapon> ().weapons;
			wep[wepID].transform.parent = ReloadPoint.transform;
			wep [wepID].transform.localPosition = ReloadPoint.transform.GetChild (wepID).localPosition;
			// The sound plays only while the timer is exactly 0, and adding 0.01 moves it off 0 so
			// it plays once per reload.
			if (reloadSüre == 0) {
				GetComponent<AudioSource> ().PlayOneShot (reloadSound);
				reloadSüre += 0.01f;
			} 
			reloadSüre += Time.deltaTime;
				if (reloadSüre < 2) {
					anim.SetBool ("reload", true);
					anim.SetLayerWeight (3, Mathf.Lerp (anim.GetLayerWeight (3), 1, Time.deltaTime * 2));
					g1 = ReloadG [0];
					g2 = ReloadG [1];
				} else {
					Reload = false;
					anim.SetBool ("reload", false);
				reloadSüre = 0;
				anim.SetLayerWeight (3, Mathf.Lerp (anim.GetLayerWeight (3), 0, Time.deltaTime));
				wep [wepID].transform.parent = GunPos.parent;
				g1 = wep [wepID].transform.GetChild (0).transform;
				g2 = wep [wepID].transform.GetChild (1).transform;
				if (GetComponent<weapon> ().lastReload == 32 || ReloadStage == 33) {
					GetComponent<weapon> ().Reload ();
					ReloadStage = 99;
				}
				}
		}
	}

	/// <summary>
	/// Runs after animation so the gun pose set here is not overwritten in the same frame.
	/// </summary>
	void LateUpdate()
	{
		if (scRight.range) {
			int wepID = GetComponent<weapon> ().weaponID;
			Transform[] wep = GetComponent<weapon> ().weapons;
			if (!GetComponent<FireWeapon> ().shotGunReload) {
				// While aiming, rangeFloat eases toward 1, more slowly during a shotgun reload
				// (0.7 instead of 3).
				GetComponent<FireWeapon> ().rangeFloat = Mathf.Lerp (GetComponent<FireWeapon> ().rangeFloat, 1f, Time.deltaTime * 3);
			} else {
				GetComponent<FireWeapon> ().rangeFloat = Mathf.Lerp (GetComponent<FireWeapon> ().rangeFloat, 1f, Time.deltaTime * 0.7f);
			}
			// Once rangeFloat is within 0.2 of 1, for example 0.85, the gun follows its aim point
			// at speed 1 instead of 5.
			if (Mathf.Abs (GetComponent<FireWeapon> ().rangeFloat - 1) < 0.2f) {
				MoveRecoil = 1;
			} else {
				MoveRecoil = 5;
			}
			if (!GetComponent<FireWeapon> ().shotGunReload) {
				if (!Reload) {
					wep [wepID].transform.position = Vector3.Lerp (wep [wepID].transform.position, GunPos.GetChild (wepID).GetChild (0).position, Time.deltaTime * MoveRecoil);
					// rangeFloat itself is the Slerp fraction, so at 1 the rotation matches the
					// aim pose at once.
					wep [wepID].transform.rotation = Quaternion.Slerp (wep [wepID].transform.rotation, GunPos.GetChild (wepID).GetChild (0).rotation, GetComponent<FireWeapon> ().rangeFloat);
					// wait becomes true within 0.12 units of the aim point and is never set false
					// here.
					if (Vector3.Distance (wep [wepID].transform.position, GunPos.GetChild (wepID).GetChild (0).position) < 0.12) {
						wait = true;
					}
				}
			} else {
				wep [wepID].transform.position = Vector3.Lerp (wep [wepID].transform.position, GunPos.GetChild (wepID).GetChild (0).position, Time.deltaTime * 3f);
				wep [wepID].transform.rotation = Quaternion.Slerp (wep [wepID].transform.rotation, GunPos.GetChild (wepID).GetChild (0).rotation, GetComponent<FireWeapon> ().rangeFloat);
			}
 				} else {
			int wepID = GetComponent<weapon> ().weaponID;
			Transform[] wep = GetComponent <weapon>().weapons;
			if (!GetComponent<FireWeapon> ().shotGunReload && !Reload ) {
				wep [wepID].transform.position = Vector3.Lerp (wep [wepID].transform.position, GunPos.GetChild (wepID).position, Time.deltaTime * 5);
				// Using 1 - rangeFloat means the gun turns fully to the hip pose as rangeFloat
				// decays toward 0.
				wep [wepID].transform.rotation = Quaternion.Slerp (wep [wepID].transform.rotation, GunPos.GetChild (wepID).rotation, 1 - GetComponent<FireWeapon> ().rangeFloat);
					}
			GetComponent<FireWeapon> ().rangeFloat = Mathf.Lerp (GetComponent<FireWeapon> ().rangeFloat, 0f, Time.deltaTime * 3);
		}

	}
}
