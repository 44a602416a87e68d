/*
 * Drives the player from a floating left-screen joystick. Pointer down drops leftJoystick1 and
 * leftJoystick2 at the touch. Dragging moves leftJoystick2 with the finger and shifts
 * leftJoystick1 to limit or widen the gap, and Update turns their offset into a heading. While
 * ScreenInputR.range is false, the player slerps toward that heading and steps forward through its
 * Rigidbody. While it is true, the player strafes in one of eight directions relative to its own
 * facing, and the animator's layer 2 and hor/ver floats follow. A forward linecast each frame also
 * shows the open prompt and sets player flags for tagged objects ahead.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class ScreenLeftInput : MonoBehaviour, IDragHandler, IPointerUpHandler, IPointerDownHandler
{


	
	/// <summary>
	/// Joystick base: placed on the touch point at press, then shifted by OnDrag and sürüklenme;
	/// every offset is measured from it.
	/// </summary>
	public GameObject leftJoystick1;
	
	/// <summary>
	/// Joystick handle: put on the pointer position at press and on every drag event.
	/// </summary>
	public GameObject leftJoystick2;
	
	private Vector3 fark = Vector3.zero;
	
	/// <summary>
	/// Per-axis screen distance between base and handle; past it, OnDrag carries the base along
	/// with the finger instead of pushing it away.
	/// </summary>
	public float Maxdistance;
	
	
	/// <summary>
	/// Rate, in screen units per second of frame time, at which sürüklenme creeps the base toward
	/// the handle on each drag event.
	/// </summary>
	public float sürükleme;
	
	/// <summary>
	/// Gap on an axis, 1 unit, that sürüklenme leaves between base and handle before it stops
	/// creeping.
	/// </summary>
	private float joystickTakipHızı = 1f;
	
	public GameObject player;
	
	private Animator anim;
	
	/// <summary>
	/// Target yaw in degrees, clockwise from screen-up, plus the camera's yaw outside range mode or
	/// the player's yaw inside it.
	/// </summary>
	public float angle;
	
	public Vector3 DragOffset;
	
	public float FirstBlend;
	
	public float SecondBlend;
	
	/// <summary>
	/// Its Y euler angle makes the stick heading camera-relative outside range mode.
	/// </summary>
	public GameObject camera;
	
	public ScreenRightInput ScreenInputR;
	
	/// <summary>
	/// True between OnPointerDown and OnPointerUp; every movement path in Update checks it.
	/// </summary>
	public bool leftJoystickPointed;
	
	public GameObject rangeTo;
	
	
	/// <summary>
	/// Unsigned angle, 0 to 180, between the stick offset and screen-up; it picks the strafe bucket
	/// in range mode.
	/// </summary>
	public float WalkAnimAngle;
	
	public float dönüşHız;
	
	/// <summary>
	/// Shared hit result for both linecasts in Update; the tag checks read the one from the forward
	/// probe.
	/// </summary>
	private RaycastHit ry;
	
	/// <summary>
	/// Prompt UI: its Image is shown or hidden, child 0 is toggled, child 1 holds the price text,
	/// and its open component supplies fiyatlar and box.
	/// </summary>
	public GameObject open;

	/// <summary>
	/// World direction of the last strafe step, probed 0.3 units ahead so strafing halts at
	/// obstacles.
	/// </summary>
	public Vector3 rangeVector;

	/// <summary>
	/// Strafe speed per second; Update sets it to 0 while the strafe probe hits something and back
	/// to 2 when clear.
	/// </summary>
	private float rangeHiz = 2f;

	public float slopeAngle;

	/// <summary>
	/// Forward walking speed per second outside range mode.
	/// </summary>
	public float speed;


	/// <summary>
	/// Update and all pointer handlers use anim, so this lookup of the object named player has to
	/// succeed before any input arrives.
	/// </summary>
	private void Start()
	{
		player = GameObject.Find("player");
		anim = player.GetComponent<player>().anim;
	}

	/// <summary>
	/// Per-axis share of a diagonal: sqrt(f*f/2) = |f|/√2, so çapraz(1) ≈ 0.707, and two such
	/// components of a step d add up to a length of d.
	/// </summary>
	private float çapraz(float f){
		return Mathf.Sqrt((f*f)/2);
	}
	
	
	/// <summary>
	/// Steps run in a fixed order: heading, range exit, strafing or layer fade, forward probe with
	/// walking and prompts, then rotation. The forward step therefore uses the facing from before
	/// this frame's turn.
	/// </summary>
	private void Update()
	{
		
		if (leftJoystickPointed == true)
		{
			
			if (ScreenInputR.range == false)
			{
				
				// Vector3.Angle is unsigned, so the handle's side picks the half: right of the
				// base gives 0..180, left or level gives 360 minus it. Example with camera yaw 0:
				// handle straight right gives 90, straight left 360−90 = 270, and straight up 360,
				// which equals 0.
				if (leftJoystick2.transform.position.x > leftJoystick1.transform.position.x)
				{
					angle = Vector3.Angle(leftJoystick2.transform.position - leftJoystick1.transform.position, new Vector3(0f, 1f, 0f)) + camera.transform.eulerAngles.y;
				}
				
				else
				{
					float angle2 = Vector3.Angle(leftJoystick2.transform.position - leftJoystick1.transform.position, new Vector3(0f, 1f, 0f)) - camera.transform.eulerAngles.y;
					angle = 180f - angle2 + 180f;
				}


			}
			
			// After more than a second of range mode, moving the stick while the right-side hold
			// time stays below ShotSecondSpeed leaves range mode. It also zeroes rangeSecond so
			// the count restarts next time.
			if (ScreenInputR.rangeSecond > 1f && ScreenInputR.shotSecond < ScreenInputR.ShotSecondSpeed)
			{
				ScreenInputR.range = false;
				ScreenInputR.rangeSecond = 0f;
				anim.SetBool("range", false);
				player.GetComponent<player>().wait = false;
			}
		}
		
		
		if (ScreenInputR.range)
		{
			
			
			
			if (leftJoystickPointed == true)
			{
				
				// In range mode the heading is measured against the player's yaw, which
				// ScreenRightInput sets from the camera each frame while range is true.
				if (leftJoystick2.transform.position.x > leftJoystick1.transform.position.x)
				{
					angle = Vector3.Angle(leftJoystick2.transform.position - leftJoystick1.transform.position, new Vector3(0f, 1f, 0f)) + player.transform.eulerAngles.y;
				}
				
				else
				{
					float angle2 = Vector3.Angle(leftJoystick2.transform.position - leftJoystick1.transform.position, new Vector3(0f, 1f, 0f)) - player.transform.eulerAngles.y;
					angle = 180f - angle2 + 180f;
				}
			
				// Eases aim layer 2 toward full weight; t = deltaTime*5 closes about 8% of the gap
				// per frame at 60 fps.
				anim.SetLayerWeight(2, Mathf.Lerp(anim.GetLayerWeight(2), 1f, Time.deltaTime * 5f));
				WalkAnimAngle = Vector3.Angle(leftJoystick2.transform.position - leftJoystick1.transform.position, new Vector3(0f, 1f, 0f));
				
				// Buckets map the stick to forward, front diagonals, sides, back diagonals and
				// back. A value of exactly 25, 65, 115 or 155 matches none, so that frame neither
				// moves nor blends.
				if (WalkAnimAngle < 25f)
				{
					
					rangeWalk(0f, 1f);
					
					// Translate works in the player's local space, so Vector3.forward moves along
					// its current facing at rangeHiz units per second.
					player.transform.Translate(Vector3.forward * Time.deltaTime * rangeHiz);
					rangeVector = player.transform.forward;
					
				}
				
				if (WalkAnimAngle > 25f&& WalkAnimAngle < 65f)
				{
					
					// In the diagonal and side buckets, the handle's side of the base picks left
					// or right; a handle level with the base in x moves nothing.
					if (leftJoystick2.transform.position.x < leftJoystick1.transform.position.x)
					{
						rangeVector = player.transform.forward * çapraz(1) + player.transform.right * -1f * çapraz(1);
						rangeWalk(-1f, 1f);
						// Splitting the step with çapraz keeps diagonal speed equal to straight
						// speed. At rangeHiz 2 and deltaTime 0.02, each axis moves about 0.028,
						// for a 0.04 total.
						player.transform.Translate(Vector3.forward * çapraz(Time.deltaTime * rangeHiz));
						player.transform.Translate(-Vector3.right * çapraz(Time.deltaTime * rangeHiz));
	
					}
					
					if (leftJoystick2.transform.position.x > leftJoystick1.transform.position.x)
					{
						rangeWalk(1f, 1f);
						rangeVector = player.transform.forward * çapraz(1) + player.transform.right * çapraz(1);
						player.transform.Translate(Vector3.forward * çapraz(Time.deltaTime * rangeHiz));
						player.transform.Translate(Vector3.right * çapraz(Time.deltaTime * rangeHiz));

					}
				}


				if (WalkAnimAngle > 65f&& WalkAnimAngle < 115f)
				{
					
					if (leftJoystick2.transform.position.x < leftJoystick1.transform.position.x)
					{
						rangeWalk(-1f, 0f);
						player.transform.Translate(-Vector3.right * Time.deltaTime * rangeHiz);
						rangeVector = player.transform.right*-1;
					}
					
					if (leftJoystick2.transform.position.x > leftJoystick1.transform.position.x)
					{
						rangeWalk(1f, 0f);
						player.transform.Translate(Vector3.right * Time.deltaTime * rangeHiz);
						rangeVector=player.transform.right;
					}
				}


				if (WalkAnimAngle > 115f && WalkAnimAngle < 155f)
				{
					
					if (leftJoystick2.transform.position.x < leftJoystick1.transform.position.x)
					{
						rangeWalk(-1f, -1f);
						player.transform.Translate(-Vector3.forward * çapraz(Time.deltaTime * rangeHiz));
						player.transform.Translate(-Vector3.right * çapraz(Time.deltaTime * rangeHiz));
						rangeVector = player.transform.forward * -1 * çapraz(1) + player.transform.right * -1 * çapraz(1);
					}
					
					if (leftJoystick2.transform.position.x > leftJoystick1.transform.position.x)
					{
						rangeWalk(1f, -1f);
						player.transform.Translate(-Vector3.forward * çapraz(Time.deltaTime * rangeHiz));
						player.transform.Translate(Vector3.right * çapraz(Time.deltaTime * rangeHiz));
						rangeVector = player.transform.forward * -1 * çapraz(1)+player.transform.right * çapraz(1);
					}

				}


				// Anything above 155 degrees walks straight back.
				if (WalkAnimAngle > 155f)
				{
					
					rangeWalk(0f, -1f);
					player.transform.Translate(-Vector3.forward * Time.deltaTime * rangeHiz);
					rangeVector=player.transform.forward*-1*çapraz(1);
				}


				// Probes from half a unit above the player's origin along rangeVector. Because
				// rangeVector is set after this frame's Translate, the result governs the next
				// frame's strafe speed.
				if (Physics.Linecast(player.transform.position+new Vector3(0,0.5f,0), player.transform.position + new Vector3(0, 0.5f, 0) + (rangeVector * 0.3f), out ry))
				{
					rangeHiz = 0f;
				}
				else
				{
					rangeHiz = 2f;
				}
				
			}
			else
			{
				
				// With the stick released in range mode, layer 2 eases out and is snapped to 0
				// below 0.01, since Lerp alone only approaches 0.
				anim.SetLayerWeight(2, Mathf.Lerp(anim.GetLayerWeight(2), 0f, Time.deltaTime * 5f));
				
				if (anim.GetLayerWeight(2) < 0.01f)
				{
					anim.SetLayerWeight(2, 0f);
				}
				
			}
		}
		else
		{
			
			// Outside range mode the aim layer fades the same way; the guard skips the Lerp once
			// the weight reads 0.
			if (anim.GetLayerWeight(2) > 0f)
			{
				anim.SetLayerWeight(2, Mathf.Lerp(anim.GetLayerWeight(2), 0f, Time.deltaTime * 5f));
			}
			
			if (anim.GetLayerWeight(2) < 0.01f)
			{
				anim.SetLayerWeight(2, 0f);
			}
		}


		
		// Forward probe 1 unit long from half a unit up; its hit both limits forward walking and
		// selects the prompt by tag.
		if (Physics.Linecast(player.transform.position + new Vector3(0, 0.5f, 0), player.transform.position + new Vector3(0, 0.5f, 0) + player.transform.forward * 1f, out ry))
		{
			
			// With something ahead, forward steps continue only while the hit point is more than
			// 0.3 units from the probe start.
			if (leftJoystickPointed == true && ScreenInputR.range == false && Vector3.Distance(player.transform.position + new Vector3(0, 0.5f, 0), ry.point) > 0.3f)
			{
				float angleDifference = Mathf.Abs(player.transform.eulerAngles.y - angle);
				
				if (angleDifference < 180f)
				{
					// MovePosition steps along the current facing, not along angle, so the player
					// walks where it already looks while the final Slerp turns it.
					player.GetComponent<Rigidbody>().MovePosition(player.transform.position + player.transform.forward.normalized * Time.deltaTime * speed);
				}
				
				if (angleDifference >= 180f)
				{
					player.GetComponent<Rigidbody>().MovePosition(player.transform.position + player.transform.forward.normalized * Time.deltaTime * speed);
				}
			}
			
			
			// Each tag pairs with one fiyatlar index: shotGunStore 0, birincikapi 1, box 2,
			// ikinciKapi 3. The prompt is rewritten only when the matching player flag is off or
			// the image is hidden, so it is not redone every frame of contact. A hit with any
			// other tag clears that flag.
			if (ry.transform.tag == "shotGunStore"){
				if (!player.GetComponent<player>().shotGunStore || !this.open.GetComponent<Image>().enabled)
				{
					this.open.GetComponent<Image>().enabled = true;
					player.GetComponent<player>().shotGunStore = true;
					
					this.open.transform.GetChild(1).gameObject.GetComponent<Text>().text = "" + open.GetComponent<open>().fiyatlar[0];
					this.open.transform.GetChild(0).gameObject.SetActive(true);
					this.open.transform.GetChild(1).gameObject.SetActive(true);
				}
				
			}
			else
			{
				player.GetComponent<player>().shotGunStore = false;
			}
			
			if (ry.transform.tag == "birincikapi")
			{
				if (!player.GetComponent<player>().birinciKapi || !this.open.GetComponent<Image>().enabled)
				{
					this.open.GetComponent<Image>().enabled = true;
					
					player.GetComponent<player>().birinciKapi = true;
					this.open.transform.GetChild(1).gameObject.GetComponent<Text>().text = "" + open.GetComponent<open>().fiyatlar[1];
					this.open.transform.GetChild(0).gameObject.SetActive(true);
					this.open.transform.GetChild(1).gameObject.SetActive(true);
				}
			}
			else
			{
				player.GetComponent<player>().birinciKapi = false;
			}
			
			if (ry.transform.tag == "box")
			{
				// For box, the prompt additionally needs the open component's box flag to be
				// false.
				if (!open.GetComponent<open>().box && (!player.GetComponent<player>().box || !this.open.GetComponent<Image>().enabled))
				{
					this.open.GetComponent<Image>().enabled = true;
					player.GetComponent<player>().box = true;
					
					this.open.transform.GetChild(1).gameObject.GetComponent<Text>().text = "" + open.GetComponent<open>().fiyatlar[2];
					this.open.transform.GetChild(0).gameObject.SetActive(true);
					this.open.transform.GetChild(1).gameObject.SetActive(true);
				}
			}
			else
			{
				// Runs whenever the hit is not tagged box, including the other prompt tags, and
				// clears the Image sprite on each such frame.
				this.open.GetComponent<Image>().sprite = null;
				player.GetComponent<player>().box = false;
			}
			
			if (ry.transform.tag == "ikinciKapi")
			{
				if (!player.GetComponent<player>().ikinciKapi || !this.open.GetComponent<Image>().enabled)
				{
					this.open.GetComponent<Image>().enabled = true;
					player.GetComponent<player>().ikinciKapi = true;
					this.open.transform.GetChild(1).gameObject.GetComponent<Text>().text = "" + open.GetComponent<open>().fiyatlar[3];
					this.open.transform.GetChild(0).gameObject.SetActive(true);
					this.open.transform.GetChild(1).gameObject.SetActive(true);
					
				}
			}
			else
			{
				player.GetComponent<player>().ikinciKapi = false;
			}
		}
		else
		{
			
			// Nothing ahead: the prompt, its two children and all four player flags are reset,
			// guarded by the image still being enabled.
			if (this.open.GetComponent<Image>().enabled)
			{
				this.open.GetComponent<Image>().enabled = false;
				player.GetComponent<player>().shotGunStore = false;
				player.GetComponent<player>().birinciKapi = false;
				player.GetComponent<player>().ikinciKapi = false;
				player.GetComponent<player>().box = false;
				
				this.open.transform.GetChild(0).gameObject.SetActive(false);
				this.open.transform.GetChild(1).gameObject.SetActive(false);
			}
			
			// With a clear path, the forward step has no distance limit.
			if (leftJoystickPointed == true && ScreenInputR.range == false)
			{
				float angleDifference = Mathf.Abs(player.transform.eulerAngles.y - angle);
				
				if (angleDifference < 180f)
				{
					player.GetComponent<Rigidbody>().MovePosition(player.transform.position + player.transform.forward * Time.deltaTime * speed);
				}
				
				if (angleDifference >= 180f)
				{
					player.GetComponent<Rigidbody>().MovePosition(player.transform.position + player.transform.forward * Time.deltaTime * speed);
				}
			}
		}
		
		
		// Slerp clamps t to 1, so at 30 fps or slower (deltaTime ≥ 0.033) the turn completes in
		// one frame; at 60 fps it covers half the remaining arc per frame.
		if (leftJoystickPointed == true && ScreenInputR.range == false)
		{
			Quaternion targetRotation = Quaternion.Euler(0f, angle, 0f);
			player.transform.rotation = Quaternion.Slerp(player.transform.rotation, targetRotation, Time.deltaTime * 30f);
		}
	}
	
	
	/// <summary>
	/// Eases the hor and ver animator floats toward the given targets at deltaTime*5, so a bucket
	/// change blends over several frames instead of jumping.
	/// </summary>
	private void rangeWalk(float hor, float ver)
	{
		anim.SetFloat("hor", Mathf.Lerp(anim.GetFloat("hor"), hor, Time.deltaTime * 5f));
		anim.SetFloat("ver", Mathf.Lerp(anim.GetFloat("ver"), ver, Time.deltaTime * 5f));
	}
	
	
	/// <summary>
	/// Puts base and handle on the touch point so the offset starts at zero, and sets run;
	/// leftJoystickPointed then lets Update steer.
	/// </summary>
	public virtual void OnPointerDown(PointerEventData ped)
	{
		leftJoystick1.SetActive(true);
		leftJoystick2.SetActive(true);
		leftJoystick1.transform.position = ped.position;
		leftJoystick2.transform.position = ped.position;
		
		
		anim.SetBool("run", true);
		
		
		leftJoystickPointed = true;
	}
	
	/// <summary>
	/// Hides both stick parts and clears run; Update then stops forward walking and fades the aim
	/// layer.
	/// </summary>
	public virtual void OnPointerUp(PointerEventData ped)
	{
		leftJoystick1.SetActive(false);
		leftJoystick2.SetActive(false);
		anim.SetBool("run", false);
		leftJoystickPointed = false;
	}
	
	/// <summary>
	/// The handle follows the pointer, then the base is adjusted per axis from the drag delta
	/// before sürüklenme creeps it.
	/// </summary>
	public virtual void OnDrag(PointerEventData ped)
	{
		leftJoystick2.transform.position = ped.position;
		
		
		// Past Maxdistance on x, a drag further away moves the base by the same delta, so the gap
		// stays constant and the base is carried along. Drags back toward the base leave it in
		// place.
		if (Mathf.Abs(leftJoystick1.transform.position.x - leftJoystick2.transform.position.x) > Maxdistance)
		{
			
			if (leftJoystick2.transform.position.x > leftJoystick1.transform.position.x)
			{
				
				if (ped.delta.x > 0f)
				{
					// These writes also reset the base's z to 0.
					leftJoystick1.transform.position = new Vector3(leftJoystick1.transform.position.x + ped.delta.x, leftJoystick1.transform.position.y, 0f);
				}
			}
			
			else if (ped.delta.x < 0f)
			{
				leftJoystick1.transform.position = new Vector3(leftJoystick1.transform.position.x + ped.delta.x, leftJoystick1.transform.position.y, 0f);
			}
		}
		
		else if (leftJoystick2.transform.position.x > leftJoystick1.transform.position.x)
		{
			
			// Within Maxdistance, a drag away moves the base the opposite way, widening the gap
			// twice as fast as the finger. Example: base at 100, handle moved from 120 to 130
			// (delta 10), Maxdistance 50. The gap of 30 is at most 50, so the base goes to 90 and
			// the gap becomes 40.
			if (ped.delta.x > 0f)
			{
				leftJoystick1.transform.position = new Vector3(leftJoystick1.transform.position.x - ped.delta.x, leftJoystick1.transform.position.y, 0f);
			}
		}
		
		else if (ped.delta.x < 0f)
		{
			leftJoystick1.transform.position = new Vector3(leftJoystick1.transform.position.x - ped.delta.x, leftJoystick1.transform.position.y, 0f);
		}
		
		
		// The y axis follows the same rules using delta.y.
		if (Mathf.Abs(leftJoystick1.transform.position.y - leftJoystick2.transform.position.y) > Maxdistance)
		{
			
			if (leftJoystick2.transform.position.y > leftJoystick1.transform.position.y)
			{
				
				if (ped.delta.y > 0f)
				{
					leftJoystick1.transform.position = new Vector3(leftJoystick1.transform.position.x, leftJoystick1.transform.position.y + ped.delta.y, 0f);
				}
			}
			
			else if (ped.delta.y < 0f)
			{
				leftJoystick1.transform.position = new Vector3(leftJoystick1.transform.position.x, leftJoystick1.transform.position.y + ped.delta.y, 0f);
			}
		}
		
		else if (leftJoystick2.transform.position.y > leftJoystick1.transform.position.y)
		{
			
			if (ped.delta.y > 0f)
			{
				leftJoystick1.transform.position = new Vector3(leftJoystick1.transform.position.x, leftJoystick1.transform.position.y - ped.delta.y, 0f);
			}
		}
		
		else if (ped.delta.y < 0f)
		{
			leftJoystick1.transform.position = new Vector3(leftJoystick1.transform.position.x, leftJoystick1.transform.position.y - ped.delta.y, 0f);
		}


		sürüklenme();
	}


	/// <summary>
	/// Creeps the base toward the handle by sürükleme*deltaTime on each axis whose gap exceeds
	/// joystickTakipHızı, with one block per quadrant. A handle level with the base on either axis
	/// matches no quadrant, so nothing creeps. Example: sürükleme 60 at 60 fps moves the base 1
	/// unit per axis per drag event.
	/// </summary>
	private void sürüklenme()
	{
		if (leftJoystick2.transform.position.x < leftJoystick1.transform.position.x)
		{
			if (leftJoystick2.transform.position.y> leftJoystick1.transform.position.y)
			{
				

				if (Mathf.Abs(leftJoystick1.transform.position.x - leftJoystick2.transform.position.x) > joystickTakipHızı)
				{
					leftJoystick1.transform.position = new Vector3(leftJoystick1.transform.position.x - sürükleme * Time.deltaTime, leftJoystick1.transform.position.y, leftJoystick1.transform.position.z);
				}
				if (Mathf.Abs(leftJoystick1.transform.position.y - leftJoystick2.transform.position.y) > joystickTakipHızı)
				{
					leftJoystick1.transform.position = new Vector3(leftJoystick1.transform.position.x, leftJoystick1.transform.position.y+sürükleme*Time.deltaTime , leftJoystick1.transform.position.z);
				}
			}
		}


		if (leftJoystick2.transform.position.x > leftJoystick1.transform.position.x)
		{
			
			if (leftJoystick2.transform.position.y > leftJoystick1.transform.position.y)
			{


				if (Mathf.Abs(leftJoystick1.transform.position.x - leftJoystick2.transform.position.x) > joystickTakipHızı)
				{
					leftJoystick1.transform.position = new Vector3(leftJoystick1.transform.position.x + sürükleme * Time.deltaTime, leftJoystick1.transform.position.y, leftJoystick1.transform.position.z);
				}
				if (Mathf.Abs(leftJoystick1.transform.position.y - leftJoystick2.transform.position.y) > joystickTakipHızı)
				{
					leftJoystick1.transform.position = new Vector3(leftJoystick1.transform.position.x, leftJoystick1.transform.position.y + sürükleme * Time.deltaTime, leftJoystick1.transform.position.z);
				}
			}
		}


		if (leftJoystick2.transform.position.x < leftJoystick1.transform.position.x)
		{
			
			if (leftJoystick2.transform.position.y < leftJoystick1.transform.position.y)
			{


				if (Mathf.Abs(leftJoystick1.transform.position.x - leftJoystick2.transform.position.x) > joystickTakipHızı)
				{
					leftJoystick1.transform.position = new Vector3(leftJoystick1.transform.position.x - sürükleme * Time.deltaTime, leftJoystick1.transform.position.y, leftJoystick1.transform.position.z);
				}
				if (Mathf.Abs(leftJoystick1.transform.position.y - leftJoystick2.transform.position.y) > joystickTakipHızı)
				{
					leftJoystick1.transform.position = new Vector3(leftJoystick1.transform.position.x, leftJoystick1.transform.position.y - sürükleme * Time.deltaTime, leftJoystick1.transform.position.z);
				}
			}
		}


		if (leftJoystick2.transform.position.x > leftJoystick1.transform.position.x)
		{
			
			if (leftJoystick2.transform.position.y < leftJoystick1.transform.position.y)
			{


				if (Mathf.Abs(leftJoystick1.transform.position.x - leftJoystick2.transform.position.x) > joystickTakipHızı)
				{
					leftJoystick1.transform.position = new Vector3(leftJoystick1.transform.position.x + sürükleme * Time.deltaTime, leftJoystick1.transform.position.y, leftJoystick1.transform.position.z);
				}
				if (Mathf.Abs(leftJoystick1.transform.position.y - leftJoystick2.transform.position.y) > joystickTakipHızı)
				{
					leftJoystick1.transform.position = new Vector3(leftJoystick1.transform.position.x, leftJoystick1.transform.position.y - sürükleme * Time.deltaTime, leftJoystick1.transform.position.z);
				}
			}
		}
		
		
	}
	
	
}
