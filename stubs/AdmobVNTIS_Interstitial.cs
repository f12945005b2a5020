// Stand-in for the ad plugin's interstitial: there is no ad service here, so it only says that an
// interstitial would show.
using UnityEngine;

public class AdmobVNTIS_Interstitial : MonoBehaviour {

	public void showInterstitial(){
		print("an interstitial would show here");
	}
}
