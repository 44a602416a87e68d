/*
 * A trigger on a boss part that flags the current charge as having hit something, so boss ends the
 * charge in its LateUpdate.
 */
using UnityEngine;

public class bossHit : MonoBehaviour
{
    public boss bos;
    // Start is called before the first frame update
    void Start()
    {
        bos = transform.root.GetComponent<boss>();
    }

    private void OnTriggerEnter(Collider coll)
    {


        // Skips objects whose root is tagged zombie and any collider that carries a tag.
        if (coll.transform.root.tag != "zombie" && coll.transform.tag == "Untagged" && bos.SpecialAttack )
        {
            bos.hitting = true;

            
        }
    }

    private void OnTriggerStay(Collider coll)
    {
        if (coll.transform.root.tag != "zombie" && coll.transform.tag == "Untagged" && bos.SpecialAttack)
        {
            bos.hitting = true;
            
        }
    }
}
