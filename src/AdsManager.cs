/*
 * Keeps one persistent copy of each of two ad prefabs. On Start, each prefab is cloned only if
 * nothing with its tag exists, so the clones must carry those tags. Each clone keeps its prefab's
 * name and is marked to survive scene loads.
 */
using UnityEngine;

[System.Serializable]
public class AdsManager : MonoBehaviour {
	
	public GameObject IntAds;
	public GameObject IntAdsVideo;

	public void Start () {
	
		if(!GameObject.FindGameObjectWithTag("IntAds")) {
			
			GameObject IntAdsCopy = (GameObject)Instantiate(IntAds, transform.position, Quaternion.identity);
			IntAdsCopy.name = IntAds.name;
			
			DontDestroyOnLoad(IntAdsCopy);
		}
		//---------------------------------------------------------------------------------
		if(!GameObject.FindGameObjectWithTag("IntAdsVideo")) {
			
			GameObject IntAdsVideoCopy = (GameObject)Instantiate(IntAdsVideo, transform.position, Quaternion.identity);
			IntAdsVideoCopy.name = IntAdsVideo.name;
			
			DontDestroyOnLoad(IntAdsVideoCopy);
		}
	}
}
