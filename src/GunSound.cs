/*
 * Plays the current weapon's firing clip once on spawn, stays parented to the player, and destroys
 * its object once the clip's length has passed.
 */
using UnityEngine;

public class GunSound : MonoBehaviour {

    public float TotalTimeBeforeDestroy;


    private GameObject player;
    private AudioSource au;
    public weapon weapon;

    void Awake()
    {
        au = GetComponent<AudioSource>();
        player = GameObject.FindWithTag("Player");
        weapon = player.GetComponent<weapon>();
        // weaponID indexes firesSoundEffect, so it must be within that array's range.
        au.clip = weapon.firesSoundEffect[weapon.weaponID];
        TotalTimeBeforeDestroy = au.clip.length;
        transform.parent = player.transform;
        au.PlayOneShot(au.clip);


    }

    private void Update()
    {
        TotalTimeBeforeDestroy -= Time.deltaTime;
        if (TotalTimeBeforeDestroy <= 0)
        {
            Destroy(this.gameObject);
        }

    }

}
