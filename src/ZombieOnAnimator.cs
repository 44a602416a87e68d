/*
 * Positions a zombie's hands and feet by inverse kinematics, using targets held on the root
 * ZombieController, and applies melee damage to the player through zombie1 and zombie3. Start
 * caches the controller, the Animator and the Player-tagged object. OnAnimatorIK then eases
 * IK_Weight, which is stored on the controller, so the blend carries over from frame to frame.
 */
using UnityEngine;

public class ZombieOnAnimator : MonoBehaviour
{
    public ZombieController bon;
    public Animator anim;
    public GameObject playerr;
    public int Hasar_Degeri;
    void Start()
    {
        bon = transform.root.GetComponent<ZombieController>();
        anim = GetComponent<Animator>();
        playerr = GameObject.FindWithTag("Player");
        // A boss component on the root object raises the damage that zombie1 passes from 5 to 10.
        if (transform.root.GetComponent<boss>() == null)
        {
            Hasar_Degeri = 5;
        }
        else Hasar_Degeri = 10;
    }



    void OnAnimatorIK()
    {



        if (!bon.kurt)
        {

            // While ragdolSecond is under 4, the weight eases toward 1, and otherwise toward 0.
            // Each frame the Lerp closes a deltaTime share of the remaining gap, about 1.6 percent
            // at 60 fps.
            if (bon.ragdolSecond < 4f)
                bon.IK_Weight = Mathf.Lerp(bon.IK_Weight, 1, Time.deltaTime);

            else bon.IK_Weight = Mathf.Lerp(bon.IK_Weight, 0, Time.deltaTime);

            anim.SetIKPosition(AvatarIKGoal.RightHand, bon.RightHand.position);
            anim.SetIKPositionWeight(AvatarIKGoal.RightHand, bon.IK_Weight);
            anim.SetIKPosition(AvatarIKGoal.LeftHand, bon.LeftHand.position);
            anim.SetIKPositionWeight(AvatarIKGoal.LeftHand, bon.IK_Weight);
            anim.SetIKPosition(AvatarIKGoal.RightFoot, bon.SagAyak.position);
            anim.SetIKPositionWeight(AvatarIKGoal.RightFoot, bon.IK_Weight);
            anim.SetIKPosition(AvatarIKGoal.LeftFoot, bon.solAyak.position);
            anim.SetIKPositionWeight(AvatarIKGoal.LeftFoot, bon.IK_Weight);

        }




    }

    public void zombie1()
    {
        // The hit lands only within 1.5 units of the root position. zombie3 uses the same range
        // with a fixed 30.
        if (Vector3.Distance(playerr.transform.position, transform.root.position) < 1.5f)
        {

            playerr.GetComponent<player>().can_düzenle(Hasar_Degeri,0);
            StartCoroutine(playerr.GetComponent<player>().blood_Screen());
        }
    }
    public void zombie3()
    {
        if (Vector3.Distance(playerr.transform.position, transform.root.position) < 1.5f)
        {

            playerr.GetComponent<player>().can_düzenle(30,0);
            StartCoroutine(playerr.GetComponent<player>().blood_Screen());
        }
    }
}
