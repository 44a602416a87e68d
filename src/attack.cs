/*
 * Animator state behaviour that sets the root object's ZombieController attack flag while this
 * state plays and clears it on exit.
 */
using UnityEngine;

public class attack : StateMachineBehaviour
{
	public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		animator.gameObject.transform.root.GetComponent<ZombieController>().attack = true;
	}

	public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		animator.gameObject.transform.root.GetComponent<ZombieController>().attack = false;
	}
}
