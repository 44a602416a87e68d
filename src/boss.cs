/*
 * Gives a mutant zombie a straight-line charge at the player. Lost health earns charges, and a
 * charge starts when the player is ahead and within range. LateUpdate runs the states:
 * SpecialAttack marks a charge, yönAlındı marks the heading as locked, and hitting, set here or by
 * bossHit triggers, ends the charge. The NavMesh agent stays at speed 0 during a charge and
 * returns to 1.5 afterward.
 */
using UnityEngine;

public class boss : MonoBehaviour
{
    public bool SpecialAttack;
    public bool hitting;
    public bool yönAlındı;
    public float yön;

    public Transform player;

    public float distance;
    public float angle;
    public ZombieController bon;
    public int QuickAttackCount;
    float QuickAttackTime;
    public int canTavanı=2000;
    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindWithTag("Player").transform;
        bon = GetComponent<ZombieController>();
        bon.destroyTime = 6;
        bon.mutant = true;
    }
    private void LateUpdate()
    {


        // Each 500 health lost below canTavanı adds three charges and lowers the threshold. For
        // example, with can at 1450 the gap is 550, so three charges are added and canTavanı
        // becomes 1500. Only one step is taken per frame.
        if(canTavanı-bon.can>500)
        {
            QuickAttackCount += 3;
            canTavanı-=500;
        }

        if (QuickAttackCount > 0 && SpecialAttack == false)//Artık Hızlı Saldırı Yapacak
        {
            distance = Vector3.Distance(transform.position, player.position);
            Vector3 direction = player.position - transform.position;
            angle = Vector3.Angle(transform.forward, direction);

            // A charge needs the player between 5 and 45 units away and within 3 degrees of the
            // boss's forward direction.
            if (distance < 45 && distance > 5 && angle < 3)
            {

                SpecialAttack = true;
                QuickAttackCount--;
            }
        }
        if (Debug.isDebugBuild && Input.GetKeyDown(KeyCode.Space))
        {
            SpecialAttack = true;
        }
       
            if (SpecialAttack)  
            {
                if (yönAlındı == false)
                {
                    yön = transform.eulerAngles.y;
                    yönAlındı = true;
                }

                if (hitting)
                {
                    SpecialAttack = false;
                    yönAlındı = false;
                    transform.GetChild(2).GetComponent<Animator>().SetBool("attack2", false);
                    hitting = false;
                QuickAttackTime = 0;
                return;
                }

            QuickAttackTime += Time.deltaTime;
            // A charge that runs longer than 8 seconds is ended through hitting on the next frame.
            if (QuickAttackTime > 8)
            {
                hitting = true;
            }



            distance = Vector3.Distance(transform.position, player.position);
                Vector3 direction = player.position - transform.position;
                angle = Vector3.Angle(transform.forward, direction);

                if (distance < 1.5f && angle < 3)
                {
                    hitting = true;
                    transform.GetChild(2).GetComponent<Animator>().SetBool("attack", true);
                    transform.GetChild(2).GetComponent<Animator>().SetBool("attack2", true);
                }




                transform.GetChild(2).GetComponent<Animator>().SetBool("run2", true);
                GetComponent<ZombieController>().agent.speed = 0;
                if (bon.dead == false)
                {
                    // Reapplying the locked yaw every frame keeps the run straight, and Translate
                    // moves the boss along its local forward at 8.5 units per second.
                    transform.eulerAngles = new Vector3(transform.eulerAngles.x, yön, transform.eulerAngles.z);

                    transform.Translate(Vector3.forward * Time.deltaTime * 8.5f);
                }
            }
            else
            {
                GetComponent<ZombieController>().agent.speed = 1.5f;

                transform.GetChild(2).GetComponent<Animator>().SetBool("run2", false);
            
        }

    }
}
