/*
 * Runs the in-game store through the single Open button: whichever store flags are set on the
 * player component decide whether it buys the shotgun, a door or a weapon box spin, or collects
 * the box prize, each paid from syt.para at its fiyatlar price. A spin is a timed sequence in
 * Update driven by süre, and take joins the two parts, being true while a prize can be collected.
 */
using UnityEngine;
using UnityEngine.UI;
public class open : MonoBehaviour {
	public GameObject player;
public weapon wep;
public GameObject birinciKapi;
public GameObject ikinciKapi;

	public Transform AmmoBox;
	public bool box;
	public Transform RangeBox;
	public Transform[] RangeBoxPoints;
	private float süre;
	private float tekrarla;
	private int gösterilen;
	private int ödül;
	private bool take;
	public int[] fiyatlar;
	public system syt;
	public GameObject birinciKapiUI;
	public GameObject ikinciKapiUI;
	public GameObject yer3trigger;
	public GameObject weaponBoxUI;
	void Start()
	{
		player = GameObject.FindWithTag ("Player");
		wep = player.GetComponent<weapon> ();
		syt = GameObject.Find ("system").GetComponent<system> ();
	}
void Update ()
{
	// Spin timeline in seconds of süre: from 1 to 2 RangeBox eases to point 1, from 2 to 4 it
	// cycles its children, from 4 to 12 it shows prize ödül and its icon, after 12 it eases back
	// and hides the UI, and after 14 everything resets.
	if (box) {
		AmmoBox.gameObject.GetComponent<Animator> ().SetBool ("aa", true);
		süre += Time.deltaTime;
		if (süre>1 && süre < 2) {
			RangeBox.transform.position = Vector3.Lerp (RangeBox.transform.position, RangeBoxPoints [1].position, Time.deltaTime);
		}
		if (süre > 2 && süre < 4) {
			// Every 0.3 s the current child is hidden and the next is shown, wrapping after the
			// last; with 5 children, gösterilen goes 3, 4, 0, 1.
			if (tekrarla < 0.3f) {
				tekrarla += Time.deltaTime;
			} else {
				tekrarla = 0;
				RangeBox.GetChild (gösterilen).gameObject.SetActive (false);
				if (gösterilen < RangeBox.childCount-1) {
					gösterilen++;
				} else {
					gösterilen = 0;
				}
				RangeBox.GetChild (gösterilen).gameObject.SetActive (true);

			}
		}
		// The prize child's name must parse as an int weapon ID, which also indexes wepIcons.
		if (süre > 4 && süre < 12) {
			RangeBox.GetChild (gösterilen).gameObject.SetActive (false);
			RangeBox.GetChild (ödül).gameObject.SetActive (true);
			take = true;
			GetComponent<Image> ().enabled = true;
int wepID=int.Parse(RangeBox.GetChild (ödül).name);
			GetComponent<Image> ().sprite = player.GetComponent<weapon> ().wepIcons[wepID];
			transform.GetChild (0).gameObject.SetActive (true);
		}
		if (süre>12) {
			RangeBox.transform.position =Vector3.Lerp (RangeBox.transform.position, RangeBoxPoints [0].position, Time.deltaTime);
			AmmoBox.gameObject.GetComponent<Animator> ().SetBool ("aa", false);
			GetComponent<Image> ().enabled = false;
			transform.GetChild (0).gameObject.SetActive (false);
			transform.GetChild (1).gameObject.SetActive (false);
			GetComponent<Image> ().sprite = null;
		}
		// The reset after 14 s snaps RangeBox back to point 0 and clears take, so a new spin can
		// be bought.
		if (süre > 14) {
			take = false;
			RangeBox.GetChild (ödül).gameObject.SetActive (false);
			süre = 0;
			tekrarla = 0;
			box = false;
			RangeBox.transform.position =RangeBoxPoints [0].position;
		}
	}
}
	/// <summary>
	/// Flags are checked in turn and every true flag acts in the same press; fiyatlar index 0 is
	/// the shotgun, 1 the first door, 2 the box and 3 the second door.
	/// </summary>
	public void Open()
	{
		// Kapı Aç
if(player.GetComponent<player>().shotGunStore){
			if (syt.para >=fiyatlar[0]) {
				take = false;
				// Placement rule: with a free slot, append and switch to the entry after the
				// current one, so [0] holding 0 becomes [0,4] and switches to index 1, weapon 4;
				// when full, replace the current weapon, but if it is ID 3, replace slot 1
				// instead.
				if (wep.EquipWeapon.Count < wep.maxWeapon) {
					wep.EquipWeapon.Add (4);
					int a = wep.EquipWeapon.IndexOf (wep.weaponID) + 1;
					wep.changeWeapon (wep.EquipWeapon [a]);
				} else if (wep.weaponID != 3) {
					wep.EquipWeapon [wep.EquipWeapon.IndexOf (wep.weaponID)] = 4;
					wep.changeWeapon (4);
				} else {
					wep.EquipWeapon [1] = 4;
					wep.changeWeapon (4);
				}

				// A new weapon comes with both ammo counts filled to capacity and their labels
				// refreshed.
				player.GetComponent<weapon>().cephane[4]=player.GetComponent<weapon>().cephaneKapasitesi[4];
				player.GetComponent<weapon>().cephaneText.text=""+player.GetComponent<weapon>().cephane[4];
				player.GetComponent<weapon>().şarjör[4]=player.GetComponent<weapon>().şarjörKapasitesi[4];
				player.GetComponent<weapon>().şarjörText.text=""+player.GetComponent<weapon>().şarjör[4];
				syt.para -= fiyatlar[0];
				syt.paraText.text = "" + syt.para;
			}
	}
if(player.GetComponent<player>().box){
			// !box and !take block a new spin while one runs or a prize is still waiting to be collected.
			if ( !box&& !take&& syt.para >= fiyatlar[2]) {
				box = true;
				// gösterilen picks the first child shown in the cycle and ödül picks the prize on its
				// own; int Random.Range excludes the maximum, so both are valid child indices.
				gösterilen = Random.Range (0, RangeBox.childCount);
				RangeBox.GetChild (gösterilen).gameObject.SetActive (true);
				ödül = Random.Range (0, RangeBox.childCount);
				GetComponent<Image> ().enabled = false;
				transform.GetChild (0).gameObject.SetActive (false);
				transform.GetChild (1).gameObject.SetActive (false);
				syt.para -= fiyatlar[2];
				syt.paraText.text = "" + syt.para;
			}

	}
// take stays true from second 4 until the prize is collected or the reset after 14, and collecting
// sets süre to 12 so the next Update starts the closing phase.
if(take){
int wepID=int.Parse(RangeBox.GetChild (ödül).name);
		if (wep.EquipWeapon.Count < wep.maxWeapon) {
						wep.EquipWeapon.Add (wepID);
						int a = wep.EquipWeapon.IndexOf (wep.weaponID) + 1;
						wep.changeWeapon (wep.EquipWeapon [a]);
				} else if (wep.weaponID != 3) {
			wep.EquipWeapon [wep.EquipWeapon.IndexOf (wep.weaponID)] = wepID;
			wep.changeWeapon (wepID);
				} else {
			wep.EquipWeapon [1] = wepID;
			wep.changeWeapon (wepID);
				}
			süre=12;
			take = false;
		player.GetComponent<weapon>().cephane[wepID]=player.GetComponent<weapon>().cephaneKapasitesi[wepID];
		player.GetComponent<weapon>().cephaneText.text=""+player.GetComponent<weapon>().cephane[wepID];
		player.GetComponent<weapon>().şarjör[wepID]=player.GetComponent<weapon>().şarjörKapasitesi[wepID];
		player.GetComponent<weapon>().şarjörText.text=""+player.GetComponent<weapon>().şarjör[wepID];
	}
// The first door also reveals the second door and box buttons, increments Room and sets the system
// fields kosanZombi, MaxZombiePoint and DS_Top.
if(player.GetComponent<player>().birinciKapi ){
			if (syt.para >= fiyatlar[1]) {
				birinciKapi.SetActive(false);
				syt.para -= fiyatlar[1];
				syt.paraText.text = "" + syt.para;
				Destroy (birinciKapiUI);
				ikinciKapiUI.SetActive (true);
				weaponBoxUI.SetActive (true);
				syt.Room++;
				syt.kosanZombi = 11;
				syt.MaxZombiePoint = 5;
				syt.DS_Top = 7;
			}
	}
		if(player.GetComponent<player>().ikinciKapi){
			if (syt.para >= fiyatlar[3]) {
				ikinciKapi.SetActive(false);
				syt.para -= fiyatlar[3];
				syt.paraText.text = "" + syt.para;
				Destroy (ikinciKapiUI);
				yer3trigger.SetActive (true);

			}
		}
		// Once more than one weapon is held, this enables the first child of the parent's child at
		// index 3.
		if (wep.EquipWeapon.Count > 1) {
			transform.parent.GetChild (3).GetChild (0).gameObject.SetActive (true);
		}

	}
}
