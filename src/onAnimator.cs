/*
 * Poses the upper body from the player component's state. LateUpdate runs after animation and,
 * while aiming, turns the chest bone toward target and adds the offset rotation. OnAnimatorIK
 * blends both hands onto grips g1 and g2 by AimWeight; during a reload only the hand rotations are
 * held, at full weight.
 */
using UnityEngine;
public class onAnimator : MonoBehaviour {
	private Animator anim;
	private player py;
	private weapon wepp;
	public Transform chest;
	void Start ()
	{
		anim = GetComponent<Animator> ();
		py = transform.root.GetComponent<player> ();
		wepp=transform.root.GetComponent<weapon> ();
		chest = anim.GetBoneTransform (HumanBodyBones.Chest).transform;

	}
void LateUpdate()
{
if (py.scRight.range) {
	chest.transform.LookAt (py.target);
	chest.transform.rotation=chest.rotation*Quaternion.Euler (py.offset);
		}
}
void OnAnimatorIK()
{
	if (!py.Reload && py.can>0) {
				// Lerp by deltaTime*2 only approaches 1, so at 0.95 the weight snaps to 1 and the
				// swap runs once: the current weapon model is shown and its copy under ReloadPoint
				// is hidden.
				if (py.AimWeight < 0.95f) {
						py.AimWeight = Mathf.Lerp (py.AimWeight, 1f, Time.deltaTime * 2);
				} else if (py.AimWeight < 1f) {
						py.AimWeight = 1f;
			int h = wepp.weaponID;
						Transform[] wep =wepp.weapons;
						wep [h].gameObject.SetActive (true);
			py.ReloadPoint.GetChild (h).gameObject.SetActive (false);
				}
				anim.SetIKPosition (AvatarIKGoal.LeftHand, py.g1.position);
				anim.SetIKPositionWeight (AvatarIKGoal.LeftHand, py.AimWeight);
				anim.SetIKRotation (AvatarIKGoal.LeftHand, py.g1.rotation);
				anim.SetIKRotationWeight (AvatarIKGoal.LeftHand, py.AimWeight);

				anim.SetIKPosition (AvatarIKGoal.RightHand, py.g2.position);
				anim.SetIKPositionWeight (AvatarIKGoal.RightHand, py.AimWeight);
				anim.SetIKRotation (AvatarIKGoal.RightHand, py.g2.rotation);
				anim.SetIKRotationWeight (AvatarIKGoal.RightHand, py.AimWeight);
		} else if (py.can>0) {
			py.AimWeight = 0;
			anim.SetIKRotation (AvatarIKGoal.LeftHand, py.g1.rotation);
			anim.SetIKRotationWeight (AvatarIKGoal.LeftHand, 1);
			anim.SetIKRotation (AvatarIKGoal.RightHand, py.g2.rotation);
			anim.SetIKRotationWeight (AvatarIKGoal.RightHand,1);
		}

}
}
