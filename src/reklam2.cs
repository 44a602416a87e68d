/*
 * Shows one interstitial about a second after the scene starts: Start requests it, Update starts a
 * coroutine that waits for loading and then shows it, and pinning saniye at 2 stops a repeat. The
 * close handler destroys the ad and requests a new one.
 */
using UnityEngine;
using System.Collections;
using System;
using GoogleMobileAds;
using GoogleMobileAds.Api;
public class reklam2 : MonoBehaviour {
	private InterstitialAd reklamObjesi;
	public float saniye;
	void Start()
	{
		YeniReklamAl (null, null);
	}
	void Update()
	{
		if (saniye < 1) {
			saniye += Time.deltaTime;
		} else if (saniye > 1 && saniye < 2) {
			StartCoroutine (ReklamiGoster ());
			saniye = 2;
		}
	}
	public IEnumerator ReklamiGoster()
	{
		while (!reklamObjesi.IsLoaded())
		{
			yield return null;
		}
		
		
		reklamObjesi.Show();
	}
	public void YeniReklamAl(System.Object sender,System.EventArgs args	)
	{
		if (reklamObjesi != null)
		{
			reklamObjesi.Destroy();
		}
		
		reklamObjesi = new InterstitialAd("ca-app-pub-0000000000000000/0000000000");
		
		reklamObjesi.OnAdClosed += YeniReklamAl;
		
		AdRequest reklamTalepObjesi = new AdRequest.Builder().Build();
		
		reklamObjesi.LoadAd(reklamTalepObjesi);
	}
}
