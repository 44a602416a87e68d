/*
 * Drives one enemy through chase, attack and death using a NavMeshAgent, an Animator and child
 * rigidbodies. Start decides from its first child's name whether the enemy is a wolf (kurt),
 * caches parts and rest poses, and registers targetPos with the player's AutoAimer. Each Update
 * runs dead_, eases the pose for non-wolves through ragdol, measures distance to the player and,
 * unless the shared system component reports gameOver, lets minTargets choose chase or attack.
 * dead_ acts once, switching on the ragdoll and updating counters and rewards on gameStats.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

public class ZombieController : MonoBehaviour
{
    public Transform LeftHand;
    public Transform RightHand;
    public Transform solAyak;
    public Transform SagAyak;

    public Animator anim;
    public Transform head, chest, headRot, chestRot;
    Quaternion HeadRotFirst, ChestRotFirst;
    Rigidbody[] rigid1;
    Vector3 RightHandFirstPos, LeftHandFirstPos;
    Vector3 SagAyakFirstPos, solAyakFirstPos;
    public bool dead;
    public bool deadDoİtForOnce;
    public GameObject playerr;
    public GameObject parça;
    public Collider[] ragdolColl;
    public Rigidbody[] ragdolRigid;
    public Vector3 lookVector;
    public float speed;
    public GameObject waypoint;
    RaycastHit rayHit;
    public NavMeshAgent agent;
    public bool jump;
    public bool grounded;
    public int jumpPoint;
    public Transform jumpPalet;
    public float distance;
    public float ragdolSecond;
    public float IK_Weight;
    public system gameStats;
    public bool kosanZombi;
    public bool kurt;
    public int zorluk_deger;
    public float can = 100f;
    public float destroyTime = 3f;
    public bool attack;
    /// <summary>
    /// Wolves take their Animator from the root and skip all rest-pose and ragdoll setup; other
    /// enemies use the Animator on the third child (index 2).
    /// </summary>
    private void Start()
    {
        // Added here and removed in dead_, so targetPos stays in the aimer's list only while this
        // enemy lives.
        GameObject.FindWithTag("Player").GetComponent<AutoAimer>().nodes.Add(targetPos);

        ragdolRigid = gameObject.GetComponentsInChildren<Rigidbody>();
        ragdolColl = gameObject.GetComponentsInChildren<Collider>();
        agent = GetComponent<NavMeshAgent>();
        if (transform.GetChild(0).name == "kurt")
        {
            kurt = true;
        }
        else
        {
            if (kosanZombi)
            {
                agent.speed = 2.2f;
            }
        }
        if (kurt)
        {
            anim = GetComponent<Animator>();

        }
        else
        {
            anim = transform.GetChild(2).GetComponent<Animator>();

        }


        if (!kurt)
        {
            HeadRotFirst = head.localRotation;
            headRot.localRotation = head.localRotation;

            ChestRotFirst = chest.localRotation;
            chestRot.localRotation = chest.localRotation;

            RightHandFirstPos = RightHand.localPosition;
            LeftHandFirstPos = LeftHand.localPosition;

            SagAyakFirstPos = SagAyak.localPosition;
            solAyakFirstPos = solAyak.localPosition;

        }
        rigid1 = GetComponentsInChildren<Rigidbody>();
        playerr = GameObject.FindWithTag("Player");
        gameStats = GameObject.FindWithTag("system").GetComponent<system>();
        if (!kurt)
        {


            // Every rigidbody and collider except the first in each array starts kinematic and as
            // a trigger; dead_ reverses this on all entries, index 0 included.
            for (int i = 0; i < ragdolRigid.Length; i++)
            {
                if (i != 0)
                {


                    ragdolRigid[i].isKinematic = true;
                }
            }
            for (int i = 0; i < ragdolColl.Length; i++)
            {
                if (i != 0)
                {
                    ragdolColl[i].isTrigger = true;
                }

            }
        }

    }

    /// <summary>
    /// The hit lands only if the player stands within 1.5 units of the first child, calling
    /// can_düzenle(10, 0) and starting the player's blood_Screen coroutine.
    /// </summary>
    public void zombie2()
    {
        if (Vector3.Distance(playerr.transform.position, transform.GetChild(0).position) < 1.5f)
        {
            playerr.GetComponent<player>().can_düzenle(10, 0);
            StartCoroutine(playerr.GetComponent<player>().blood_Screen());

        }
    }

    public bool mutant;
    public Transform targetPos;
    void Update()
    {


        dead_();
        // ragdolSecond only grows, so from here ragdol runs just during the first 4 seconds of
        // this component's life.
        if (!kurt && ragdolSecond < 4f)
        {
            ragdol();
            ragdolSecond += Time.deltaTime;

        }

        if (!kurt)
        {
            distance = Vector3.Distance(transform.position, playerr.transform.position);
        }
        else
        {
            distance = Vector3.Distance(transform.GetChild(0).position, playerr.transform.position);
        }


        if (!gameStats.gameOver)
        {
            minTargets();
        }
        else
        {
            // After game over the agent is switched off and all three animation flags are cleared
            // on every frame.
            agent.enabled = false;
            anim.SetBool("attack", false);
            anim.SetBool("run", false);
            anim.SetBool("run2", false);
        }



    }
    /// <summary>
    /// The 1.5 unit threshold splits chase from attack: farther away the agent resumes (unless
    /// attack is set) and heads for the player's current position with a run flag; closer, it
    /// stops, sets the attack flag and turns to face the player. Nothing happens while jump or dead
    /// is true.
    /// </summary>
    void minTargets()
    {
        if (!jump && !dead)
        {
            if (distance > 1.5f)
            {
                if (!attack)
                {
                    agent.Resume();
                    if (kosanZombi == true)
                    {
                        anim.SetBool("run2", true);
                    }
                    else
                    {
                        anim.SetBool("run", true);
                    }

                }

                agent.SetDestination(playerr.transform.position);
                anim.SetBool("attack", false);
            }
            else
            {
                anim.SetBool("attack", true);
                agent.Stop();
                if (kosanZombi == true)
                {
                    anim.SetBool("run2", false);
                }
                else
                {
                    anim.SetBool("run", false);
                }
                takip_Sistemi();
            }

        }
    }
    void takip_Sistemi()
    {
        // Vector3.Angle only returns 0 to 180, so the sign of x picks the side: a player straight
        // to the right, (1,0,0), gives yaw 90; straight to the left, (-1,0,0), the angle is also
        // 90 but the else branch gives 360 - 90 = 270.
        lookVector = (playerr.transform.position - transform.position).normalized;

        if (lookVector.x > Vector3.forward.x)
        {
            float angle2 = Vector3.Angle(Vector3.forward, lookVector);
            transform.eulerAngles = new Vector3(transform.eulerAngles.x, angle2, transform.eulerAngles.z);
        }
        else
        {
            float angle2 = (180 - Vector3.Angle(Vector3.forward, lookVector)) + 180;
            transform.eulerAngles = new Vector3(transform.eulerAngles.x, angle2, transform.eulerAngles.z);
        }
    }


    /// <summary>
    /// Called every frame, but its body runs once, guarded by deadDoİtForOnce, after can reaches
    /// zero or dead is set elsewhere.
    /// </summary>
    void dead_()
    {
        if (can <= 0)
        {
            dead = true;
        }
        if (dead && deadDoİtForOnce == false)
        {


            if (!kurt)
            {
                for (int i = 0; i < rigid1.Length; i++)
                {
                    rigid1[i].velocity = Vector3.zero;
                }

            }


            if (!kurt)
            {
                GetComponent<CapsuleCollider>().enabled = false;
                anim.enabled = false;
                anim.updateMode = AnimatorUpdateMode.Normal;
            }


            // Removing the root Rigidbody and making every collected collider solid and every
            // rigidbody dynamic hands the body over to physics.
            Destroy(GetComponent<Rigidbody>());


            for (int i = 0; i < ragdolColl.Length; i++)
            {
                ragdolColl[i].isTrigger = false;

            }

            for (int i = 0; i < ragdolRigid.Length; i++)
            {

                ragdolRigid[i].isKinematic = false;

            }


            if (parça != null)
            {
                // The push scales with Time.deltaTime: at 60 frames per second it is about 0.0167
                // * 750 * 50 ≈ 625 along the forward of the player's first child.
                parça.GetComponent<Rigidbody>().AddForce((playerr.transform.GetChild(0).forward * Time.deltaTime) * 750 * 50);
            }

            if (agent.enabled)
                agent.enabled = false;
            // Counter slots by type: 0 plain, 1 kosanZombi, 2 wolf, 3 mutant; CurrentZombiePoint
            // drops by one for every death.
            if (kurt)
            {
                gameStats.wolfCount -= 1;
                gameStats.DeadEnemyCount[2] += 1;
            }
            else
            {

                if (!mutant)
                {


                    if (kosanZombi)
                    {
                        gameStats.kosan -= 1;
                        gameStats.DeadEnemyCount[1] += 1;
                    }
                    else
                    {

                        gameStats.normal -= 1;
                        gameStats.DeadEnemyCount[0] += 1;

                    }
                }



            }
            if (mutant)
            {
                gameStats.DeadEnemyCount[3] += 1;
            }

            gameStats.CurrentZombiePoint -= 1;

            // The reward is a flat 50 when jump is true; otherwise it is a multiple of final_para:
            // wolf 4, kosanZombi 3, plain 1, with mutant adding 5 after those checks, so a mutant
            // kosanZombi gets 3 + 5 = 8 and a plain mutant only 5. Each path raises para,
            // paraTarget and puan together, refreshes paraText and resets paraTargetSüre.
            if (jump)
            {
                gameStats.para += 50;
                gameStats.paraText.text = "" + gameStats.para;
                gameStats.paraTarget += 50;
                gameStats.paraTargetSüre = 0;
                gameStats.puan += 50;
            }
            else
            {
                if (kurt)
                {
                    gameStats.para += ((gameStats.final_para) * 4);
                    gameStats.paraText.text = "" + gameStats.para;
                    gameStats.paraTarget += ((gameStats.final_para) * 4);
                    gameStats.paraTargetSüre = 0;
                    gameStats.puan += ((gameStats.final_para) * 4);
                }
                else if (kosanZombi)
                {
                    gameStats.para += ((gameStats.final_para) * 3);
                    gameStats.paraText.text = "" + gameStats.para;
                    gameStats.paraTarget += ((gameStats.final_para) * 3);
                    gameStats.paraTargetSüre = 0;
                    gameStats.puan += ((gameStats.final_para) * 3);
                }
                else
                {
                    if (!mutant)
                    {
                        gameStats.para += ((gameStats.final_para));
                        gameStats.paraText.text = "" + gameStats.para;
                        gameStats.paraTarget += ((gameStats.final_para));
                        gameStats.paraTargetSüre = 0;
                        gameStats.puan += ((gameStats.final_para));
                    }

                }

                if (mutant)
                {
                    gameStats.para += ((gameStats.final_para) * 5);
                    gameStats.paraText.text = "" + gameStats.para;
                    gameStats.paraTarget += ((gameStats.final_para) * 5);
                    gameStats.paraTargetSüre = 0;
                    gameStats.puan += ((gameStats.final_para) * 5);
                }

            }
            if (kurt)
            {
                anim.SetBool("dead", true);
            }
            // The object lingers for destroyTime seconds (3 by default) so the ragdoll fall or the
            // wolf's dead animation can play.
            Destroy(gameObject, destroyTime);
            playerr.GetComponent<AutoAimer>().nodes.Remove(targetPos);
            deadDoİtForOnce = true;




        }
    }

    /// <summary>
    /// While alive, head and chest copy their headRot and chestRot partners, which then slerp back
    /// to the rest rotations stored in Start, so an offset written into them shows at once and
    /// fades; hands and feet lerp toward their rest positions. At 60 fps the factor Time.deltaTime
    /// * 5 ≈ 0.083 closes about 8% of the gap per frame. Foot world rotations are reset to zero on
    /// each call.
    /// </summary>
    public void ragdol()
    {
        if (!dead)
        {
            head.localRotation = headRot.localRotation;
            headRot.localRotation = Quaternion.SlerpUnclamped(headRot.localRotation, HeadRotFirst, Time.deltaTime * 5);

            chest.localRotation = chestRot.localRotation;
            chestRot.localRotation = Quaternion.SlerpUnclamped(chestRot.localRotation, ChestRotFirst, Time.deltaTime * 5);

            RightHand.localPosition = Vector3.Lerp(RightHand.localPosition, RightHandFirstPos, Time.deltaTime * 5);
            LeftHand.localPosition = Vector3.Lerp(LeftHand.localPosition, LeftHandFirstPos, Time.deltaTime * 5);

            solAyak.transform.eulerAngles = Vector3.zero;
            solAyak.localPosition = Vector3.Lerp(solAyak.localPosition, solAyakFirstPos, Time.deltaTime * 5);

            SagAyak.transform.eulerAngles = Vector3.zero;
            SagAyak.localPosition = Vector3.Lerp(SagAyak.localPosition, SagAyakFirstPos, Time.deltaTime * 5);

        }
    }



}
