// Stand-in for the ad plug-in's interstitial script: ads are not rebuilt, so no ad is shown and
// each call only writes "interstitial" to the log.
using UnityEngine;

public class AdmobMIRETRA_Interstitial : MonoBehaviour {

	public void showInterstitial () {
		print ("interstitial");
	}
}
