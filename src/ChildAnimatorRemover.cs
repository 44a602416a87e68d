/*
 * Collects every Animator on this object and its children once in Start, then destroys each of
 * them every frame.
 */
using UnityEngine;

public class ChildAnimatorRemover : MonoBehaviour
{
    public GameObject a;

    public Animator[] anims;
    // Start is called before the first frame update
    void Start()
    {
      anims= GetComponentsInChildren<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        for (int i = 0; i < anims.Length; i++)
        {
            Destroy(anims[i]);
        }

    }
}
