/*
 * Handles the right-screen touch area: a press starts shotSecond counting, and a hold longer than
 * ShotSecondSpeed turns on range mode. In range mode, each frame puts the player's target 6 units
 * along the forward of the camera's first child and copies the camera's yaw to the player.
 * Dragging rotates the camera by the pointer delta scaled by sensity. A release without a drag
 * sets weapon2 and range according to the weapon ID. ScreenLeftInput reads range, rangeSecond,
 * shotSecond and ShotSecondSpeed and can switch range mode off.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class ScreenRightInput : MonoBehaviour, IDragHandler, IPointerUpHandler, IPointerDownHandler
{

	
	public GameObject cameraUI;
	public GameObject camera;
	public float camX;
	public float camY;
	public Text tex;
	
	public bool shot;
	public float shotSecond;
	
	public GameObject player;
	private Animator anim;
	
	public Sprite mouseSprite;
	public Sprite riffleSprite;
	
	
	public bool range;
	public GameObject targetPoint;
	
	public float ShotSecondSpeed;
	
	public float currentFrame;
	private int frames;
	
	public bool weapon2;
	public bool dragging;
	private float rotX = 0f;
	private float rotY = 0f;
	
	public system GameSystem;
	
	public float sensity=0;
	
	
	public float rangeSecond;
	


	public Transform ShotUI;
	private Vector2 ShotUIFirstPos;

	public float PointerX;
	public float PointerY;


	/// <summary>
	/// Needs objects named player and system. ShotUIFirstPos keeps the fire marker's rest position
	/// for pointer up and drag.
	/// </summary>
	private void Start()
	{
		player = GameObject.Find("player");
		anim = player.GetComponent<player>().anim;
		GameSystem = GameObject.Find("system").GetComponent<system>();
		sensity = menü.senty;

		ShotUIFirstPos = ShotUI.position;

	}

	private void Update()
	{
		if (shot == true){
			shotSecond += Time.deltaTime;
		}else{
			shotSecond = 0f;
		}
		
		if (shotSecond > ShotSecondSpeed)
		{
			
			range = true;
			anim.SetBool("range", true);


		}
		
		// Unity reports pitch as 0 to 360, so these ranges clamp to 327 (−33) or 33, keeping pitch
		// within 33 degrees of level.
		if (camX < 327f && camX>180)
		{
			camera.transform.eulerAngles = new Vector3(327,camera.transform.eulerAngles.y,camera.transform.eulerAngles.z);
		}

		if (camX >33 && camX<180)
		{
			camera.transform.eulerAngles = new Vector3(33,camera.transform.eulerAngles.y,camera.transform.eulerAngles.z);
		}
		// rangeSecond grows while range is true; ScreenLeftInput uses it to end range mode after a
		// second of stick use.
		if (range == true)
		{
			
			Transform tr = player.GetComponent<player>().target;
			tr.transform.position = (camera.transform.GetChild(0).position) + (camera.transform.GetChild(0).forward.normalized * 6);
			player.transform.eulerAngles = new Vector3(player.transform.eulerAngles.x, camera.transform.eulerAngles.y, player.transform.eulerAngles.z);
			anim.SetBool("range", true);
			rangeSecond += Time.deltaTime;
		}
	}
    /// <summary>
    /// Toggles range mode; entering it snaps the player's yaw to the camera.
    /// </summary>
    public void rangeFunction()
    {
        if (range == true)
        {
            range = false;
            anim.SetBool("range", false);
			GameSystem.paraTargetSüre = 2f;
        }
        else
        {
            range = true;
            anim.SetBool("range", true);
            player.transform.eulerAngles = new Vector3(player.transform.eulerAngles.x, camera.transform.eulerAngles.y, player.transform.eulerAngles.z);
        }
    }


    public void changeWeapon()
	{
		
		weapon wep = player.GetComponent<weapon>();
		player.GetComponent<FireWeapon>().shotGunReload = false;
		
		// Cycles to the next equipped weapon, wrapping from last to first; an ID not in the list
		// gives IndexOf −1 and so selects the first.
		int index = wep.EquipWeapon.IndexOf(wep.weaponID);
		
		if(index == wep.EquipWeapon.Count - 1)
		{
			wep.changeWeapon(wep.EquipWeapon[0]);
		}
		else
		{
			wep.changeWeapon(wep.EquipWeapon[index + 1]);
		}
	}
	
	
	public void change_magazine()
	{
		if (player.GetComponent<FireWeapon>().shotGunReload == false)
		{
			this.player.GetComponent<player>().Reload = true;
			
			this.player.GetComponent<player>().ReloadStage = 33;
		}
	}
	
	
	public virtual void OnPointerDown(PointerEventData ped)
	{
		ShotUI.transform.position = ped.position + new Vector2(-85, 85);
		shot = true;
	}
	
	public virtual void OnPointerUp(PointerEventData ped)
	{
		cameraUI.SetActive(false);

		ShotUI.transform.position = ShotUIFirstPos;

		shot = false;
		
		cameraUI.GetComponent<Image>().sprite = mouseSprite;
		
		// A release without a drag counts as a tap. For weapon IDs 3, 4 and 6 it acts only while
		// shotGunReload is false; for the others, weapon2 is set only when the hold was shorter
		// than ShotSecondSpeed. Either way range becomes true.
		if (dragging == false)
		{
			if (player.GetComponent<weapon>().weaponID == 3 || player.GetComponent<weapon>().weaponID == 4 || player.GetComponent<weapon>().weaponID == 6)
			{
				if (player.GetComponent<FireWeapon>().shotGunReload == false)
				{
					weapon2 = true;
					shotSecond = 0f;
					range = true;
				}
			}
			else
			{
				if (shotSecond < ShotSecondSpeed)
				{
					weapon2 = true;
				}
				shotSecond = 0f;
				range = true;
			}
		}
		else
		{
			
			dragging = false;
		}
	}


	public virtual void OnDrag(PointerEventData ped)
	{
		dragging = true;
		
		// A short hold turns into camera control by cancelling shot; after a long hold the fire
		// marker follows the finger instead.
		if (shotSecond < ShotSecondSpeed)
		{
			shot = false;

			ShotUI.transform.position = ShotUIFirstPos;
			
			
			cameraUI.SetActive(true);
			cameraUI.transform.position = ped.position + new Vector2(-85, 85);
		}
		else
		{

			ShotUI.transform.position = ped.position + new Vector2(-85, 85);

			cameraUI.SetActive(true);
			cameraUI.transform.position = ped.position + new Vector2(-120, 0);
		}
		cameraUI.GetComponent<Image>().sprite = mouseSprite;
		kamerayıKarekterinEtrafındaDöndür(ped.delta.x, ped.delta.y);
	}


	private void kamerayıKarekterinEtrafındaDöndür(float pedX,float pedY)
	{
		// Turn in degrees = delta × deltaTime × 10 × sensity; for example, delta.x 20, deltaTime
		// 0.016 and sensity 1 give 3.2 degrees of yaw. The negated y makes upward drags tilt the
		// camera up.
		rotX = -pedY * Time.deltaTime *10* sensity;
		rotY = pedX * Time.deltaTime * 10 * sensity;
		camera.transform.eulerAngles = new Vector3(camera.transform.eulerAngles.x + rotX, camera.transform.eulerAngles.y + rotY, camera.transform.eulerAngles.z);
	}
	
	
	


}
