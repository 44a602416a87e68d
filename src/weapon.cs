/*
 * Keeps magazine and reserve counts for each weapon in arrays indexed by weaponID 0 to 5 and
 * mirrors them in the UI texts. mermi_Eksilt spends a round and starts the player's reload when
 * the magazine is empty. Reload then refills it from reserve. changeWeapon activates only the
 * chosen model and sets its FireWeapon kick. Weapon 3 is equipped at start and its reserve always
 * shows "∞".
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class weapon : MonoBehaviour {
	player playerScript;
	public int weaponID;
	public Transform[] weapons;
	public List<int> EquipWeapon = new List<int>();
	public int maxWeapon = 2;
	public AudioClip[] firesSoundEffect;
	public Sprite[] wepIcons = new Sprite[6];
	public Image wepIcon;
	public Text şarjörText;
	public Text cephaneText;
	public int[] cephane = new int[]{150, 0, 0, 0, 0, 0};
	public int[] şarjör = new int[6];
	public int[] şarjörKapasitesi = new int[]{30, 30, 100, 12, 8, 30};
	public int[] cephaneKapasitesi = new int[6];
	/// <summary>
	/// Id of a weapon whose reload was cut off by switching away; 32 lies outside 0 to 5 and means
	/// none.
	/// </summary>
	public int lastReload = 32;
	public float[] hasar = new float[4];
	public bool ReloadRequested;
	public GameObject open;

	void Start () {
		playerScript = GetComponent<player>();
		EquipWeapon.Add(3);
		changeWeapon(EquipWeapon[0]);
		cephaneText.text = "∞";
		şarjörText.text = ""+şarjör[weaponID];
	}

	public void mermi_Eksilt(){
		şarjör[weaponID]--;
		if(şarjör[weaponID] == 0){
			// The emptied weapon is moved under ReloadPoint, to the position of the ReloadPoint
			// child whose index is weaponID.
			weapons[weaponID].transform.parent = GetComponent<player>().ReloadPoint.transform;
			weapons[weaponID].transform.localPosition = GetComponent<player>().ReloadPoint.GetChild(weaponID).localPosition;
			GetComponent<player>().Reload = true;
			playerScript.ReloadStage = 33;
		}
		şarjörText.text = ""+şarjör[weaponID];
		if(weaponID != 3){
			cephaneText.text = ""+cephane[weaponID];
		}else{
			cephaneText.text = "∞";
		}
	}
	public void Reload(){
		// Example: capacity 30 and magazine 7 give eksik 23. With 150 in reserve the result is 30
		// and 127; with 10 it is 17 and 0. Weapon 3 always refills fully; any other weapon with 0
		// in reserve leaves EquipWeapon and weapon 3 is selected.
		int eksik = şarjörKapasitesi[weaponID] - şarjör[weaponID];
		if(cephane[weaponID] >= eksik || weaponID == 3){
			şarjör[weaponID] = şarjör[weaponID] + eksik;
			cephane[weaponID] -= eksik;
		}else if(cephane[weaponID] > 0){
			şarjör[weaponID] += cephane[weaponID];
			cephane[weaponID] = 0;
		}else{
			EquipWeapon.Remove(weaponID);
			changeWeapon(3);
			open.SetActive(false);
		}

		şarjörText.text = ""+şarjör[weaponID];
		if(weaponID != 3){
			cephaneText.text = ""+cephane[weaponID];
		}else{
			cephaneText.text = "∞";
			// Weapon 3's reserve gains 12 per reload while below 50, though its text stays "∞".
			if(cephane[3] < 50)
				cephane[3] += 12;
		}
	}

	public void changeWeapon(int id){
		// Switching away during a reload stores the current weapon in lastReload and sets
		// reloadSüre to 2. Switching back to that weapon, during the reload or later, sets Reload
		// true and reloadSüre 0 again.
		if(playerScript.Reload == true){
			int l = lastReload;
			lastReload = weaponID;
			playerScript.reloadSüre = 2;
			if(id == l){
				GetComponent<Animator>().SetBool("rr", !GetComponent<Animator>().GetBool("rr"));
				playerScript.Reload = true;
				playerScript.reloadSüre = 0;
			}
		}
		else if(id == lastReload){
			playerScript.Reload = true;
			playerScript.reloadSüre = 0;
			lastReload = 32;
		}
		wepIcon.sprite = wepIcons[id];
		weaponID = id;
		playerScript.gameObject.GetComponent<FireWeapon>().shotGunReload = false;

		// Each weapon model needs at least two children; the first two become the player's g1 and
		// g2.
		for(int i = 0; i < weapons.Length; i++){
			if(i != weaponID){
				weapons[i].gameObject.SetActive(false);
			}else{
				weapons[i].gameObject.SetActive(true);
				playerScript.g1 = weapons[i].GetChild(0).transform;
				playerScript.g2 = weapons[i].GetChild(1).transform;
			}
		}

		if(weaponID == 0){
			GetComponent<FireWeapon>().kickX = 0f;
			GetComponent<FireWeapon>().kickY = 0f;
			GetComponent<FireWeapon>().kickZ = 0.25f;
		}
		if(weaponID == 1){
			GetComponent<FireWeapon>().kickX = 0.25f;
			GetComponent<FireWeapon>().kickY = 0.25f;
			GetComponent<FireWeapon>().kickZ = 0.25f;
		}
		if(weaponID == 2){
			GetComponent<FireWeapon>().kickX = 0.0f;
			GetComponent<FireWeapon>().kickY = 0.0f;
			GetComponent<FireWeapon>().kickZ = 0.5f;
		}
		if(weaponID == 3){
			GetComponent<FireWeapon>().kickX = 0.0f;
			GetComponent<FireWeapon>().kickY = 0.0f;
			GetComponent<FireWeapon>().kickZ = 2.5f;
		}
		if(weaponID == 4){
			GetComponent<FireWeapon>().kickX = 0.0f;
			GetComponent<FireWeapon>().kickY = 0.0f;
			GetComponent<FireWeapon>().kickZ = 1.0f;
		}
		if(weaponID == 5){
			GetComponent<FireWeapon>().kickX = 0f;
			GetComponent<FireWeapon>().kickY = 0f;
			GetComponent<FireWeapon>().kickZ = 0.25f;
		}
		GetComponent<FireWeapon>().rangeFloat = 0;
		şarjörText.text = ""+şarjör[weaponID];
		if(weaponID != 3){
			cephaneText.text = ""+cephane[weaponID];
		}else{
			cephaneText.text = "∞";
		}
	}
}
