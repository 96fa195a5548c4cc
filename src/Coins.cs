/*
 * Shows the static CoinsCount, shared by all instances, in a UI text every frame, after three
 * leading spaces.
 */
using UnityEngine;



[System.Serializable]
public class Coins : MonoBehaviour {
	
	
	
	public static int CoinsCount = 0;
	
	public string CoinsMemory;

	public GameObject Bullet;
	
	
	public UnityEngine.UI.Text AllCoinsText;
	
	public void Start () {
		

	}
	
	
	public void Awake () {
		
	}
	
	public void Update () {
		
		AllCoinsText.text = "   "+CoinsCount;
	}
}
