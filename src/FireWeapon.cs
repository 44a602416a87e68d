/*
 * Turns touch input into instant raycast shots and their effects on the world. Update reads the
 * ScreenRightInput flags and the player component's Reload and wait flags, then routes to tekliler
 * for one shot per press or to taramalılar for held, rate-limited fire. Both fire paths follow the
 * same order: mermi_Eksilt, muzzle flash, kick via sekme, a ray from the camera's first child,
 * hasar_düzenleme, and then either a bullet-hole decal or damage to a ZombieController chosen by
 * collider tag, paying into the system component while the zombie is not dead. Weapon 4 also
 * starts a timed pump sequence that ShotGunReload advances each frame through the shotGunReload,
 * shotGunReload2, sec and bekle2 fields. The rayHit field is shared by the crosshair check and
 * both fire paths, so every raycast overwrites it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

/// <summary>
/// Needs player, weapon and AudioSource components on the same GameObject; they are looked up with
/// GetComponent at each use rather than stored.
/// </summary>
public class FireWeapon : MonoBehaviour
{
    /// <summary>
    /// Read for weapon2, range, shotSecond and ShotSecondSpeed; tekliler clears weapon2 after a
    /// shot and Update sets range.
    /// </summary>
    public ScreenRightInput scRight;
    public GameObject Bazuka;
    public Transform bazukaPos;
    /// <summary>
    /// Reused by every raycast in this class, so after a shot it holds that shot's hit until the
    /// next raycast replaces it.
    /// </summary>
    RaycastHit rayHit;
    /// <summary>
    /// Set by a weapon 4 single shot and cleared only by ShotGunReload; while true, tekliler fires
    /// nothing.
    /// </summary>
    public bool shotGunReload;
    /// <summary>
    /// Second phase of the pump sequence; becomes true once weapon 4 has reached the muhaPos pose.
    /// </summary>
    public bool shotGunReload2;
    /// <summary>
    /// Used as the Slerp factor for weapon rotation in ShotGunReload; weapons 3 and 4 set it to 0,
    /// which leaves the rotation unchanged.
    /// </summary>
    public float rangeFloat;
    /// <summary>
    /// Seconds since the pump sequence began; reset to 0 when weapon 4 fires and advanced by
    /// Time.deltaTime in ShotGunReload.
    /// </summary>
    float sec;
    /// <summary>
    /// Value of sec at the moment the second pump phase began, so the final phase can wait a
    /// further 0.5 seconds after it.
    /// </summary>
    float bekle2;
    /// <summary>
    /// Recoil limits passed to sekme: the X and Y offsets are drawn symmetrically in plus or minus
    /// this value, and Z is drawn from 0.1 up to kickZ.
    /// </summary>
    public float kickX;
    public float kickY;
    public float kickZ;
    public GameObject bulletHole;
    public GameObject gunSound;
    public AudioClip shotGunReloadAu;
    /// <summary>
    /// Time.time after which the next automatic shot is allowed.
    /// </summary>
    public float gunTimer;
    /// <summary>
    /// Seconds added to Time.time after each automatic shot.
    /// </summary>
    public float GunCoolDown;
    /// <summary>
    /// Countdown that thins out gun sounds during automatic fire. With framesBeforeNextShot at 1 it
    /// runs 0, 1, 0, 1, so the sound plays on shots one, three, five and so on.
    /// </summary>
    public int currentShotFrame;
    int framesBeforeNextShot = 1;
    /// <summary>
    /// Base values per hit zone; hasar_düzenleme scales them into the weapon's hasar array, so it
    /// needs at least as many entries as hasar has.
    /// </summary>
    public float[] defeaultHasar;
    public system gameSystem;
    /// <summary>
    /// Its first child supplies the ray origin and direction for aiming, and its forward vector is
    /// used to push limbs.
    /// </summary>
    public GameObject camera;
    /// <summary>
    /// Its Image turns red over a zombie and white over anything else.
    /// </summary>
    public GameObject targetImg;

    void Start()
    {
        // Looks up a scene object named "system" once; gameSystem stays null if no such object
        // with a system component exists at start.
        gameSystem = GameObject.Find("system").GetComponent<system>();
    }

    /// <summary>
    /// Shows the current weapon's third child, the flash mesh, for 0.06 seconds. The weapon index
    /// is read before the wait, so the same mesh is hidden afterwards even if the weapon changes in
    /// between.
    /// </summary>
    public IEnumerator muzzle()
    {
        Transform[] weapons = GetComponent<weapon>().weapons;
        int wepID = GetComponent<weapon>().weaponID;
        // The integer overload of Random.Range excludes its upper bound, so the flash gets a
        // random yaw from 0 to 358 degrees.
        weapons[wepID].GetChild(2).transform.Rotate(0, UnityEngine.Random.Range(0, 359), 0);
        weapons[wepID].GetChild(2).gameObject.GetComponent<MeshRenderer>().enabled = true;
        yield return new WaitForSeconds(0.06f);
        weapons[wepID].GetChild(2).gameObject.GetComponent<MeshRenderer>().enabled = false;
    }
    /// <summary>
    /// Runs in order: the single-shot check, the automatic-fire check, the pump sequence, then the
    /// crosshair colour. The two fire checks are tested separately, so both can run in the same
    /// frame.
    /// </summary>
    void Update()
    {

        // A press counts only when the player is not reloading; range is set even when wait is
        // false and no shot follows.
        if (scRight.weapon2 && !GetComponent<player>().Reload)
        {
            scRight.range = true;
            if (GetComponent<player>().wait)
            {
                tekliler();
            }
        }

        // Runs every frame while wait is set and no reload is in progress; taramalılar itself
        // checks the hold time and the weapon ID.
        if (!GetComponent<player>().Reload && GetComponent<player>().wait)
        {
            taramalılar();
        }
        // Called every frame but does nothing unless a weapon 4 shot has set shotGunReload.
        ShotGunReload();
        // The crosshair tag is checked on the root of the hit object, so any collider under a
        // "zombie"-tagged root turns it red. When the ray hits nothing, the colour stays as it
        // was.
        if (Physics.Raycast(camera.transform.GetChild(0).position, camera.transform.GetChild(0).forward, out rayHit))
        {
            if (rayHit.transform.root.gameObject.tag == "zombie")
            {
                targetImg.GetComponent<Image>().color = Color.red;
            }
            else
            {
                targetImg.GetComponent<Image>().color = Color.white;
            }
        }
    }

    /// <summary>
    /// Fires automatically once the press has lasted longer than ScotSecondSpeed allows, for any
    /// weapon except IDs 3, 4 and 6. It is limited to one shot per GunCoolDown: for example, with a
    /// cooldown of 0.1 and a shot at Time.time 5.00, gunTimer becomes 5.10 and frames before then
    /// fire nothing.
    /// </summary>
    void taramalılar()
    {
        if (scRight.shotSecond > scRight.ShotSecondSpeed && GetComponent<weapon>().weaponID != 3 && GetComponent<weapon>().weaponID != 4 && GetComponent<weapon>().weaponID != 6)
        {
            if (Time.time > gunTimer)
            {

                GetComponent<weapon>().mermi_Eksilt();
                gunTimer = Time.time + GunCoolDown;
                // Turns weapon 2's fourth child about Z by deltaTime times -2000 degrees per shot,
                // about -33 degrees at 60 fps.
                if (GetComponent<weapon>().weaponID == 2)
                {
                    GetComponent<weapon>().weapons[GetComponent<weapon>().weaponID].GetChild(3).transform.Rotate(0, 0, Time.deltaTime * -2000);
                }

                StartCoroutine(muzzle());
                // A sound is played only when the countdown reaches 0, and the countdown is then
                // restarted.
                if (currentShotFrame == 0)
                {
                    Instantiate(gunSound, transform.position, transform.rotation);
                    currentShotFrame = framesBeforeNextShot;
                }
                else
                {
                    currentShotFrame--;
                }
                // Kicks the current weapon's transform; the offset is blended in with a small
                // factor, as explained at sekme.
                sekme(GetComponent<weapon>().weapons[GetComponent<weapon>().weaponID], kickX, kickY, kickZ);
                if (Physics.Raycast(camera.transform.GetChild(0).position, camera.transform.GetChild(0).forward, out rayHit))
                {
                    // Must run before any damage is taken from hasar so that the current weapon's
                    // multiplier is in effect.
                    hasar_düzenleme();
                    if (rayHit.transform.root.gameObject.tag != "zombie")
                    {
                        // Lifts the decal 0.01 units off the surface along the normal and turns
                        // its up axis to the normal, so it lies flat on the wall and does not
                        // share its plane.
                        Vector3 hitPosition = rayHit.point + ((rayHit.normal) * 0.01f);
                        Quaternion hitRotation = Quaternion.FromToRotation(Vector3.up, rayHit.normal);
                        Instantiate(bulletHole, hitPosition, hitRotation);
                    }
                    else
                        if (rayHit.transform.GetComponent<Rigidbody>() != null)
                    {
                        rayHit.transform.root.GetComponent<ZombieController>().parça = rayHit.transform.gameObject;
                        rayHit.transform.root.GetComponent<ZombieController>().ragdolSecond = 0;
                    }
                    if (rayHit.transform.GetComponent<Rigidbody>() != null)
                    {
                        // Pushes any hit Rigidbody, whether or not it belongs to a zombie, along
                        // this object's first child's forward axis. The force is 22500 ×
                        // deltaTime, about 375 at 60 fps.
                        rayHit.transform.GetComponent<Rigidbody>().AddForce((transform.GetChild(0).forward) * Time.deltaTime * 30 * 1500 / 2);
                    }

                    // The tags are tested in separate if statements; a collider has one tag, so at
                    // most one branch runs per hit. "kafa" uses hasar[0], "chest" hasar[1],
                    // "legen" hasar[2] and every limb and foot tag hasar[3].
                    if (rayHit.transform.gameObject.tag == "kafa")
                    {

                        Transform ragdol = rayHit.transform.root.GetChild(0);
                        float kafaForceX = 100;
                        float kafaForceY = 100;
                        float kafaForceZ = 100;
                        // Adds a random offset of up to 100 degrees per axis to the first child of
                        // the root. Lerp with deltaTime × 20, about 0.33 at 60 fps, applies about
                        // a third of it: an X angle of 10 with an offset of +60 becomes about 30.
                        Vector3 kafaAngle = new Vector3(ragdol.eulerAngles.x + UnityEngine.Random.Range(-kafaForceX, kafaForceX), ragdol.eulerAngles.y + UnityEngine.Random.Range(-kafaForceY, kafaForceY), ragdol.eulerAngles.z + UnityEngine.Random.Range(-kafaForceZ, kafaForceZ));
                        ragdol.eulerAngles = Vector3.Lerp(ragdol.eulerAngles, kafaAngle, Time.deltaTime * 20);



                        // Damage comes off can first; dead is read afterwards, and the reward is
                        // paid only if it is still false at that moment.
                        rayHit.transform.root.GetComponent<ZombieController>().can -= GetComponent<weapon>().hasar[0];
                        if (!rayHit.transform.root.GetComponent<ZombieController>().dead)
                        {
                            // Each reward block adds the same amount to para, paraTarget and puan,
                            // rewrites paraText from para, and resets paraTargetSüre to 0.
                            gameSystem.para = gameSystem.para + gameSystem.tam_para;
                            gameSystem.paraText.text = "" + gameSystem.para;
                            gameSystem.paraTarget += gameSystem.tam_para;
                            gameSystem.paraTargetSüre = 0;
                            gameSystem.puan = gameSystem.puan + gameSystem.tam_para;
                        }
                    }
                    if (rayHit.transform.gameObject.tag == "chest")
                    {
                        // The same shake as "kafa", applied to the root's second child with
                        // offsets of up to 60 degrees per axis; unlike "kafa", it uses hasar[1].
                        Transform ragdol = rayHit.transform.root.GetChild(1);
                        float gövdeForceX = 60;
                        float gövdeForceY = 60;
                        float gövdeForceZ = 60;
                        Vector3 gövdeAngle = new Vector3(ragdol.eulerAngles.x + UnityEngine.Random.Range(-gövdeForceX, gövdeForceX), ragdol.eulerAngles.y + UnityEngine.Random.Range(-gövdeForceY, gövdeForceY), ragdol.eulerAngles.z + UnityEngine.Random.Range(-gövdeForceZ, gövdeForceZ));
                        ragdol.eulerAngles = Vector3.Lerp(ragdol.eulerAngles, gövdeAngle, Time.deltaTime * 20);


                        rayHit.transform.root.GetComponent<ZombieController>().can -= GetComponent<weapon>().hasar[1];
                        if (!rayHit.transform.root.GetComponent<ZombieController>().dead)
                        {
                            gameSystem.para = gameSystem.para + gameSystem.tam_para;
                            gameSystem.paraText.text = "" + gameSystem.para;
                            gameSystem.paraTarget += gameSystem.tam_para;
                            gameSystem.paraTargetSüre = 0;
                            gameSystem.puan = gameSystem.puan + gameSystem.tam_para;
                        }
                    }
                    // No visual reaction; it only takes hasar[2] and pays legen_para.
                    if (rayHit.transform.gameObject.tag == "legen")
                    {
                        rayHit.transform.root.GetComponent<ZombieController>().can -= GetComponent<weapon>().hasar[2];

                        if (!rayHit.transform.root.GetComponent<ZombieController>().dead)
                        {
                            gameSystem.para = gameSystem.para + gameSystem.legen_para;
                            gameSystem.paraText.text = "" + gameSystem.para;
                            gameSystem.paraTarget += gameSystem.legen_para;
                            gameSystem.paraTargetSüre = 0;
                            gameSystem.puan = gameSystem.puan + gameSystem.legen_para;
                        }

                    }
                    if (rayHit.transform.gameObject.tag == "rightshoulder")
                    {
                        Transform seciliTransform = rayHit.transform.root.GetComponent<ZombieController>().RightHand.transform;
                        // Moves RightHand one unit along the camera's forward with Lerp factor
                        // deltaTime × 40, about 0.67 units at 60 fps; at 25 ms frames or longer
                        // the factor reaches 1 and Lerp clamps it to the full unit.
                        seciliTransform.position = Vector3.Lerp(seciliTransform.position, seciliTransform.position + camera.transform.GetChild(0).forward, Time.deltaTime * 40);


                        rayHit.transform.root.GetComponent<ZombieController>().can -= GetComponent<weapon>().hasar[3];

                        if (!rayHit.transform.root.GetComponent<ZombieController>().dead)
                        {
                            gameSystem.para = gameSystem.para + gameSystem.kol_Para;
                            gameSystem.paraText.text = "" + gameSystem.para;
                            gameSystem.paraTarget += gameSystem.kol_Para;
                            gameSystem.paraTargetSüre = 0;
                            gameSystem.puan = gameSystem.puan + gameSystem.kol_Para;
                        }
                    }
                    // Same reaction, damage and kol_Para reward as "rightshoulder".
                    if (rayHit.transform.gameObject.tag == "rightforearm")
                    {
                        Transform seciliTransform = rayHit.transform.root.GetComponent<ZombieController>().RightHand.transform;
                        seciliTransform.position = Vector3.Lerp(seciliTransform.position, seciliTransform.position + camera.transform.GetChild(0).forward, Time.deltaTime * 40);

                        rayHit.transform.root.GetComponent<ZombieController>().can -= GetComponent<weapon>().hasar[3];

                        if (!rayHit.transform.root.GetComponent<ZombieController>().dead)
                        {
                            gameSystem.para = gameSystem.para + gameSystem.kol_Para;
                            gameSystem.paraText.text = "" + gameSystem.para;
                            gameSystem.paraTarget += gameSystem.kol_Para;
                            gameSystem.paraTargetSüre = 0;
                            gameSystem.puan = gameSystem.puan + gameSystem.kol_Para;
                        }
                    }
                    // The left shoulder and forearm branches mirror the right ones, using
                    // LeftHand.
                    if (rayHit.transform.gameObject.tag == "leftshoulder")
                    {
                        Transform seciliTransform = rayHit.transform.root.GetComponent<ZombieController>().LeftHand.transform;
                        seciliTransform.position = Vector3.Lerp(seciliTransform.position, seciliTransform.position + camera.transform.GetChild(0).forward, Time.deltaTime * 40);


                        rayHit.transform.root.GetComponent<ZombieController>().can -= GetComponent<weapon>().hasar[3];

                        if (!rayHit.transform.root.GetComponent<ZombieController>().dead)
                        {
                            gameSystem.para = gameSystem.para + gameSystem.kol_Para;
                            gameSystem.paraText.text = "" + gameSystem.para;
                            gameSystem.paraTarget += gameSystem.kol_Para;
                            gameSystem.paraTargetSüre = 0;
                            gameSystem.puan = gameSystem.puan + gameSystem.kol_Para;
                        }
                    }
                    if (rayHit.transform.gameObject.tag == "leftforearm")
                    {
                        Transform seciliTransform = rayHit.transform.root.GetComponent<ZombieController>().LeftHand.transform;
                        seciliTransform.position = Vector3.Lerp(seciliTransform.position, seciliTransform.position + camera.transform.GetChild(0).forward, Time.deltaTime * 40);


                        rayHit.transform.root.GetComponent<ZombieController>().can -= GetComponent<weapon>().hasar[3];

                        if (!rayHit.transform.root.GetComponent<ZombieController>().dead)
                        {
                            gameSystem.para = gameSystem.para + gameSystem.kol_Para;
                            gameSystem.paraText.text = "" + gameSystem.para;
                            gameSystem.paraTarget += gameSystem.kol_Para;
                            gameSystem.paraTargetSüre = 0;
                            gameSystem.puan = gameSystem.puan + gameSystem.kol_Para;
                        }
                    }
                    if (rayHit.transform.gameObject.tag == "solAyak")
                    {
                        // The foot is moved only when kurt is false; damage and payment apply
                        // either way.
                        if (!rayHit.transform.root.GetComponent<ZombieController>().kurt)
                        {
                            Transform seciliTransform = rayHit.transform.root.GetComponent<ZombieController>().solAyak.transform;
                            Vector3 ForwardNormal = camera.transform.GetChild(0).forward.normalized;
                            // The Y part of the camera's forward is dropped without normalising
                            // again, so the push is shorter when aiming up or down. For example,
                            // forward (0, 0.6, 0.8) becomes (0, 0, 0.8).
                            Vector3 moveForce = new Vector3(
                            ForwardNormal.x,
                            0,
                            ForwardNormal.z
                            );

                            // Slerp factor deltaTime × 15, about 0.25 at 60 fps.
                            seciliTransform.transform.position = Vector3.Slerp(seciliTransform.position, seciliTransform.position + moveForce, Time.deltaTime * 15);
                        }

                        rayHit.transform.root.GetComponent<ZombieController>().can -= GetComponent<weapon>().hasar[3];

                        if (!rayHit.transform.root.GetComponent<ZombieController>().dead)
                        {
                            gameSystem.para = gameSystem.para + gameSystem.kol_Para;
                            gameSystem.paraText.text = "" + gameSystem.para;
                            gameSystem.paraTarget += gameSystem.kol_Para;
                            gameSystem.paraTargetSüre = 0;
                            gameSystem.puan = gameSystem.puan + gameSystem.kol_Para;
                        }
                    }
                    // On this path there is no kurt check: SagAyak's local Y target is lowered by
                    // 10 and blended in at deltaTime × 15.
                    if (rayHit.transform.gameObject.tag == "sagAyak")
                    {
                        Transform seciliTransform = rayHit.transform.root.GetComponent<ZombieController>().SagAyak.transform;
                        int movementSpeed = 10;
                        Vector3 moveForce = new Vector3(
                         seciliTransform.localPosition.x,
                         seciliTransform.localPosition.y - movementSpeed,
                         seciliTransform.localPosition.z
                         );

                        seciliTransform.localPosition = Vector3.Slerp(seciliTransform.localPosition, moveForce, Time.deltaTime * 15);


                        rayHit.transform.root.GetComponent<ZombieController>().can -= GetComponent<weapon>().hasar[3];

                        if (!rayHit.transform.root.GetComponent<ZombieController>().dead)
                        {
                            gameSystem.para = gameSystem.para + gameSystem.kol_Para;
                            gameSystem.paraText.text = "" + gameSystem.para;
                            gameSystem.paraTarget += gameSystem.kol_Para;
                            gameSystem.paraTargetSüre = 0;
                            gameSystem.puan = gameSystem.puan + gameSystem.kol_Para;
                        }
                    }

                }
            }
        }
        else
        {
            // Resetting when not firing means the first shot of every burst plays its sound.
            currentShotFrame = 0;
        }
    }

    /// <summary>
    /// Fires one shot per press for any weapon except ID 6, and is blocked while the weapon 4 pump
    /// sequence runs. The hit handling matches taramalılar, except that the push force, the shake
    /// factor and the foot movement differ.
    /// </summary>
    void tekliler()
    {
        if (!shotGunReload && GetComponent<weapon>().weaponID != 6)
        {
            GetComponent<weapon>().mermi_Eksilt();
            // Writes "7" to the Unity console on every single shot.
            print("7");
            if (GetComponent<weapon>().weaponID == 2)
            {
                Transform silah = GetComponent<weapon>().weapons[2];
                silah.GetChild(3).transform.Rotate(0, 0, Time.deltaTime * -2000);
            }
            // Weapon 3 zeroes rangeFloat and, while its şarjör entry is above 0, tilts about X by
            // deltaTime × -400 degrees.
            if (GetComponent<weapon>().weaponID == 3)
            {
                Transform silah = GetComponent<weapon>().weapons[3];
                rangeFloat = 0;
                if (GetComponent<weapon>().şarjör[GetComponent<weapon>().weaponID] > 0)
                {
                    silah.transform.Rotate(Time.deltaTime * -400, 0, 0);
                }
            }
            // Weapon 4 tilts twice as far and, with şarjör above 0, starts the pump sequence; sec
            // is reset so that its 0.35-second wait counts from this shot.
            if (GetComponent<weapon>().weaponID == 4)
            {
                Transform silah = GetComponent<weapon>().weapons[4];
                rangeFloat = 0;
                if (GetComponent<weapon>().şarjör[GetComponent<weapon>().weaponID] > 0)
                {
                    silah.transform.Rotate(Time.deltaTime * -800, 0, 0);
                    shotGunReload = true;
                    sec = 0;
                }
            }
            // Unlike automatic fire, the sound plays on every single shot.
            StartCoroutine(muzzle());
            Instantiate(gunSound, transform.position, transform.rotation);

            sekme(GetComponent<weapon>().weapons[GetComponent<weapon>().weaponID], kickX, kickY, kickZ);
            if (Physics.Raycast(camera.transform.GetChild(0).position, camera.transform.GetChild(0).forward, out rayHit))
            {
                hasar_düzenleme();
                if (rayHit.transform.root.gameObject.tag != "zombie")
                {
                    Vector3 hitPosition = rayHit.point + ((rayHit.normal) * 0.01f);
                    Quaternion hitRotation = Quaternion.FromToRotation(Vector3.up, rayHit.normal);
                    Instantiate(bulletHole, hitPosition, hitRotation);
                }
                else
                   if (rayHit.transform.GetComponent<Rigidbody>() != null)
                {
                    rayHit.transform.root.GetComponent<ZombieController>().parça = rayHit.transform.gameObject;
                    rayHit.transform.root.GetComponent<ZombieController>().ragdolSecond = 0;
                }
                if (rayHit.transform.GetComponent<Rigidbody>() != null)
                {
                    // The force here is 6000 × deltaTime, about 100 at 60 fps, a quarter of the
                    // automatic path's 375.
                    rayHit.transform.GetComponent<Rigidbody>().AddForce((transform.GetChild(0).forward) * Time.deltaTime * 750 * 8);
                }
                if (rayHit.transform.gameObject.tag == "kafa")
                {

                    Transform ragdol = rayHit.transform.root.GetChild(0);
                    float kafaForceX = 100;
                    float kafaForceY = 100;
                    float kafaForceZ = 100;
                    Vector3 kafaAngle = new Vector3(ragdol.eulerAngles.x + UnityEngine.Random.Range(-kafaForceX, kafaForceX), ragdol.eulerAngles.y + UnityEngine.Random.Range(-kafaForceY, kafaForceY), ragdol.eulerAngles.z + UnityEngine.Random.Range(-kafaForceZ, kafaForceZ));
                    // The blend factor is deltaTime × 10, half of the automatic path's, so about a
                    // sixth of the random offset is applied at 60 fps.
                    ragdol.eulerAngles = Vector3.Lerp(ragdol.eulerAngles, kafaAngle, Time.deltaTime * 10);



                    rayHit.transform.root.GetComponent<ZombieController>().can -= GetComponent<weapon>().hasar[0];
                    if (!rayHit.transform.root.GetComponent<ZombieController>().dead)
                    {
                        gameSystem.para = gameSystem.para + gameSystem.tam_para;
                        gameSystem.paraText.text = "" + gameSystem.para;
                        gameSystem.paraTarget += gameSystem.tam_para;
                        gameSystem.paraTargetSüre = 0;
                        gameSystem.puan = gameSystem.puan + gameSystem.tam_para;
                    }
                }
                if (rayHit.transform.gameObject.tag == "chest")
                {
                    Transform ragdol = rayHit.transform.root.GetChild(1);
                    float gövdeForceX = 60;
                    float gövdeForceY = 60;
                    float gövdeForceZ = 60;
                    Vector3 gövdeAngle = new Vector3(ragdol.eulerAngles.x + UnityEngine.Random.Range(-gövdeForceX, gövdeForceX), ragdol.eulerAngles.y + UnityEngine.Random.Range(-gövdeForceY, gövdeForceY), ragdol.eulerAngles.z + UnityEngine.Random.Range(-gövdeForceZ, gövdeForceZ));
                    // deltaTime × 10 here as well, compared with 20 on the automatic path.
                    ragdol.eulerAngles = Vector3.Lerp(ragdol.eulerAngles, gövdeAngle, Time.deltaTime * 10);


                    rayHit.transform.root.GetComponent<ZombieController>().can -= GetComponent<weapon>().hasar[1];
                    if (!rayHit.transform.root.GetComponent<ZombieController>().dead)
                    {
                        gameSystem.para = gameSystem.para + gameSystem.tam_para;
                        gameSystem.paraText.text = "" + gameSystem.para;
                        gameSystem.paraTarget += gameSystem.tam_para;
                        gameSystem.paraTargetSüre = 0;
                        gameSystem.puan = gameSystem.puan + gameSystem.tam_para;
                    }
                }
                if (rayHit.transform.gameObject.tag == "legen")
                {
                    rayHit.transform.root.GetComponent<ZombieController>().can -= GetComponent<weapon>().hasar[2];

                    if (!rayHit.transform.root.GetComponent<ZombieController>().dead)
                    {
                        gameSystem.para = gameSystem.para + gameSystem.legen_para;
                        gameSystem.paraText.text = "" + gameSystem.para;
                        gameSystem.paraTarget += gameSystem.legen_para;
                        gameSystem.paraTargetSüre = 0;
                        gameSystem.puan = gameSystem.puan + gameSystem.legen_para;
                    }

                }
                if (rayHit.transform.gameObject.tag == "rightshoulder")
                {
                    Transform seciliTransform = rayHit.transform.root.GetComponent<ZombieController>().RightHand.transform;
                    seciliTransform.position = Vector3.Lerp(seciliTransform.position, seciliTransform.position + camera.transform.GetChild(0).forward, Time.deltaTime * 40);


                    rayHit.transform.root.GetComponent<ZombieController>().can -= GetComponent<weapon>().hasar[3];

                    if (!rayHit.transform.root.GetComponent<ZombieController>().dead)
                    {
                        gameSystem.para = gameSystem.para + gameSystem.kol_Para;
                        gameSystem.paraText.text = "" + gameSystem.para;
                        gameSystem.paraTarget += gameSystem.kol_Para;
                        gameSystem.paraTargetSüre = 0;
                        gameSystem.puan = gameSystem.puan + gameSystem.kol_Para;
                    }
                }
                if (rayHit.transform.gameObject.tag == "rightforearm")
                {
                    Transform seciliTransform = rayHit.transform.root.GetComponent<ZombieController>().RightHand.transform;
                    seciliTransform.position = Vector3.Lerp(seciliTransform.position, seciliTransform.position + camera.transform.GetChild(0).forward, Time.deltaTime * 40);


                    rayHit.transform.root.GetComponent<ZombieController>().can -= GetComponent<weapon>().hasar[3];

                    if (!rayHit.transform.root.GetComponent<ZombieController>().dead)
                    {
                        gameSystem.para = gameSystem.para + gameSystem.kol_Para;
                        gameSystem.paraText.text = "" + gameSystem.para;
                        gameSystem.paraTarget += gameSystem.kol_Para;
                        gameSystem.paraTargetSüre = 0;
                        gameSystem.puan = gameSystem.puan + gameSystem.kol_Para;
                    }
                }
                if (rayHit.transform.gameObject.tag == "leftshoulder")
                {
                    Transform seciliTransform = rayHit.transform.root.GetComponent<ZombieController>().LeftHand.transform;
                    seciliTransform.position = Vector3.Lerp(seciliTransform.position, seciliTransform.position + camera.transform.GetChild(0).forward, Time.deltaTime * 40);


                    rayHit.transform.root.GetComponent<ZombieController>().can -= GetComponent<weapon>().hasar[3];

                    if (!rayHit.transform.root.GetComponent<ZombieController>().dead)
                    {
                        gameSystem.para = gameSystem.para + gameSystem.kol_Para;
                        gameSystem.paraText.text = "" + gameSystem.para;
                        gameSystem.paraTarget += gameSystem.kol_Para;
                        gameSystem.paraTargetSüre = 0;
                        gameSystem.puan = gameSystem.puan + gameSystem.kol_Para;
                    }
                }
                if (rayHit.transform.gameObject.tag == "leftforearm")
                {
                    Transform seciliTransform = rayHit.transform.root.GetComponent<ZombieController>().LeftHand.transform;
                    seciliTransform.position = Vector3.Lerp(seciliTransform.position, seciliTransform.position + camera.transform.GetChild(0).forward, Time.deltaTime * 40);


                    rayHit.transform.root.GetComponent<ZombieController>().can -= GetComponent<weapon>().hasar[3];

                    if (!rayHit.transform.root.GetComponent<ZombieController>().dead)
                    {
                        gameSystem.para = gameSystem.para + gameSystem.kol_Para;
                        gameSystem.paraText.text = "" + gameSystem.para;
                        gameSystem.paraTarget += gameSystem.kol_Para;
                        gameSystem.paraTargetSüre = 0;
                        gameSystem.puan = gameSystem.puan + gameSystem.kol_Para;
                    }
                }
                if (rayHit.transform.gameObject.tag == "solAyak")
                {
                    if (!rayHit.transform.root.GetComponent<ZombieController>().kurt)
                    {
                        Transform seciliTransform = rayHit.transform.root.GetComponent<ZombieController>().solAyak.transform;
                        // The push is three times the camera's forward on X and Z. Its Y is the
                        // foot's current localPosition.y, and the result is added to the world
                        // position.
                        Vector3 ForwardNormal = camera.transform.GetChild(0).forward.normalized * 3;
                        Vector3 moveForce = new Vector3(
                        ForwardNormal.x,
                        seciliTransform.localPosition.y,
                        ForwardNormal.z
                        );

                        seciliTransform.transform.position = Vector3.Slerp(seciliTransform.position, seciliTransform.position + moveForce, Time.deltaTime * 15);
                    }

                    rayHit.transform.root.GetComponent<ZombieController>().can -= GetComponent<weapon>().hasar[3];

                    if (!rayHit.transform.root.GetComponent<ZombieController>().dead)
                    {
                        gameSystem.para = gameSystem.para + gameSystem.kol_Para;
                        gameSystem.paraText.text = "" + gameSystem.para;
                        gameSystem.paraTarget += gameSystem.kol_Para;
                        gameSystem.paraTargetSüre = 0;
                        gameSystem.puan = gameSystem.puan + gameSystem.kol_Para;
                    }
                }
                // Unlike taramalılar, the right foot here also checks kurt and uses the same push
                // as the left foot.
                if (rayHit.transform.gameObject.tag == "sagAyak")
                {
                    if (!rayHit.transform.root.GetComponent<ZombieController>().kurt)
                    {
                        Transform seciliTransform = rayHit.transform.root.GetComponent<ZombieController>().SagAyak.transform;
                        Vector3 ForwardNormal = camera.transform.GetChild(0).forward.normalized * 3;
                        Vector3 moveForce = new Vector3(
                        ForwardNormal.x,
                        seciliTransform.localPosition.y,
                        ForwardNormal.z
                        );

                        seciliTransform.transform.position = Vector3.Slerp(seciliTransform.position, seciliTransform.position + moveForce, Time.deltaTime * 15);
                    }






                    rayHit.transform.root.GetComponent<ZombieController>().can -= GetComponent<weapon>().hasar[3];

                    if (!rayHit.transform.root.GetComponent<ZombieController>().dead)
                    {
                        gameSystem.para = gameSystem.para + gameSystem.kol_Para;
                        gameSystem.paraText.text = "" + gameSystem.para;
                        gameSystem.paraTarget += gameSystem.kol_Para;
                        gameSystem.paraTargetSüre = 0;
                        gameSystem.puan = gameSystem.puan + gameSystem.kol_Para;
                    }
                }
            }



            // Cleared only when a shot was taken. If the shot was blocked by the pump or by weapon
            // 6, the flag stays set and Update tries again each frame, so a press during the pump
            // fires once it ends.
            scRight.weapon2 = false;
        }
    }

    /// <summary>
    /// Applies random recoil to the weapon's local position: sideways and vertical offsets are
    /// symmetric, and Z always moves back by at least 0.1.
    /// </summary>
    void sekme(Transform silah, float x_sekme, float y_sekme, float z_sekme)
    {
        float x = UnityEngine.Random.Range(-x_sekme, x_sekme);
        float y = UnityEngine.Random.Range(-y_sekme, y_sekme);
        float z = UnityEngine.Random.Range(0.1f, z_sekme);


        Vector3 kickForce = new Vector3(silah.localPosition.x + x, silah.localPosition.y + y, silah.localPosition.z - z);
        // Lerp with deltaTime × 2, about 0.033 at 60 fps, so only a small share of the kick lands
        // per shot: a Z kick of 0.3 moves the weapon back about 0.01.
        silah.transform.localPosition = Vector3.Lerp(silah.transform.localPosition, kickForce, Time.deltaTime * 2);
    }




    /// <summary>
    /// Runs the weapon 4 pump in three phases. After 0.35 seconds, slot 4's first child is moved to
    /// the muhaPos pose. Once the weapon is within 0.1 of muhaPos, the sequence snaps parts,
    /// restores the pose and plays the reload clip. After a further 0.5 seconds, with the weapon
    /// back near its rest pose, both flags are cleared.
    /// </summary>
    void ShotGunReload()
    {

        if (shotGunReload)
        {
            // GunPos's fifth child is weapon 4's slot: child 0 is the pose the weapon is pulled
            // toward, child 1 is the rest pose, and child 2 is the pump pose.
            Transform muhaPos = GetComponent<player>().GunPos.GetChild(4).GetChild(2);
            sec += Time.deltaTime;
            // Repeats every frame from 0.35 seconds until phase two begins, and meanwhile drags
            // weapon 4's second child toward its fourth child at deltaTime × 8.
            if (sec > 0.35f && !shotGunReload2)
            {
                GetComponent<player>().GunPos.GetChild(4).GetChild(0).transform.position = muhaPos.position;
                GetComponent<player>().GunPos.GetChild(4).GetChild(0).transform.rotation = muhaPos.rotation;


                GetComponent<weapon>().weapons[4].GetChild(1).transform.position = Vector3.Lerp(GetComponent<weapon>().weapons[4].GetChild(1).transform.position, GetComponent<weapon>().weapons[4].GetChild(3).transform.position, Time.deltaTime * 8);
            }

            // Within this method, the weapon reaches muhaPos only through the pull at the end,
            // which runs while scRight.range is false.
            if (Vector3.Distance(GetComponent<weapon>().weapons[4].position, muhaPos.position) < 0.1f && !shotGunReload2)
            {
                Vector3 boruSonu = GetComponent<weapon>().weapons[4].GetChild(4).transform.position;
                Transform silah = GetComponent<weapon>().weapons[4].GetChild(1);
                // Snaps weapon 4's second child to its fifth child's position and moves the slot's
                // target back to the rest pose.
                silah.position = boruSonu;

                GetComponent<player>().GunPos.GetChild(4).GetChild(0).transform.position = GetComponent<player>().GunPos.GetChild(4).GetChild(1).transform.position;
                GetComponent<player>().GunPos.GetChild(4).GetChild(0).transform.rotation = GetComponent<player>().GunPos.GetChild(4).GetChild(1).transform.rotation;

                GetComponent<AudioSource>().PlayOneShot(shotGunReloadAu, 1);
                shotGunReload2 = true;
                // For example, if phase two begins at sec 0.6, the sequence can end only once sec
                // passes 1.1 and the weapon is within 0.1 of the rest pose.
                bekle2 = sec;
            }

            if (shotGunReload2 && sec > bekle2 + 0.5f && Vector3.Distance(GetComponent<weapon>().weapons[4].position, GetComponent<player>().GunPos.GetChild(4).GetChild(1).transform.position) < 0.1f)
            {
                shotGunReload = false;
                shotGunReload2 = false;
            }

            // This pull happens only during the pump sequence, since it sits inside the
            // shotGunReload check.
            if (!scRight.range)
            {
                Transform[] weapons = GetComponent<weapon>().weapons;
                int wepID = GetComponent<weapon>().weaponID;

                // Position moves with Lerp factor deltaTime × 3; rotation uses rangeFloat
                // directly, which leaves it unchanged while rangeFloat is 0.
                weapons[wepID].transform.position = Vector3.Lerp(weapons[wepID].transform.position, GetComponent<player>().GunPos.GetChild(wepID).GetChild(0).position, Time.deltaTime * 3);
                weapons[wepID].transform.rotation = Quaternion.Slerp(weapons[wepID].transform.rotation, GetComponent<player>().GunPos.GetChild(wepID).GetChild(0).rotation, rangeFloat);
            }

        }
    }

    /// <summary>
    /// Rewrites the entries of the array returned by weapon.hasar from defeaultHasar, scaled by
    /// weapon ID: 4 by 3, 2 by 2.5, 1 by 1.1, 0 and 3 by 1, and 5 by 0.7. Any other ID, such as 6,
    /// leaves hasar as it was. For example, with defeaultHasar[0] at 40, weapon 2 sets hasar[0] to
    /// 100.
    /// </summary>
    void hasar_düzenleme()
    {
        if (GetComponent<weapon>().weaponID == 4)
        {
            float[] silahHasar = GetComponent<weapon>().hasar;
            for (int i = 0; i < silahHasar.Length; i++)
            {
                silahHasar[i] = defeaultHasar[i] * 3f;
            }
        }
        if (GetComponent<weapon>().weaponID == 3)
        {
            float[] silahHasar = GetComponent<weapon>().hasar;
            for (int i = 0; i < silahHasar.Length; i++)
            {
                silahHasar[i] = defeaultHasar[i] * 1f;
            }
        }

        if (GetComponent<weapon>().weaponID == 0)
        {
            float[] silahHasar = GetComponent<weapon>().hasar;
            for (int i = 0; i < silahHasar.Length; i++)
            {
                silahHasar[i] = defeaultHasar[i] * 1f;
            }
        }
        if (GetComponent<weapon>().weaponID == 1)
        {
            float[] silahHasar = GetComponent<weapon>().hasar;
            for (int i = 0; i < silahHasar.Length; i++)
            {
                silahHasar[i] = defeaultHasar[i] * 1.1f;
            }
        }
        if (GetComponent<weapon>().weaponID == 2)
        {
            float[] silahHasar = GetComponent<weapon>().hasar;
            for (int i = 0; i < silahHasar.Length; i++)
            {
                silahHasar[i] = defeaultHasar[i] * 2.5f;
            }
        }
        // Weapon 5 is the only ID here scaled below its base values.
        if (GetComponent<weapon>().weaponID == 5)
        {
            float[] silahHasar = GetComponent<weapon>().hasar;
            for (int i = 0; i < silahHasar.Length; i++)
            {
                silahHasar[i] = defeaultHasar[i] * 0.7f;
            }
        }

    }
}
