/*
 * Tracks the player tank's health as the fill amount of a UI image, from 1 (full) down to 0. Mine
 * collisions, T90 hits and UseHealth all go through ChangeHealth, which also switches the fire
 * particles at half health. Every frame LevelFailedFN checks for empty health. When it fires, it
 * disables control, plays the failure clip once, detaches the camera, hides the HUD and shows the
 * failed panel. Awake resets the time scale, the mission flags and the static death flag, and sets
 * the per-mission count of health uses from the scene name.
 */
using UnityEngine;

[System.Serializable]
public class Health : MonoBehaviour {
	
	public GameObject Failed_Panel;
	
	
	public bool Camera_Is_Rotate = false;
	public UnityEngine.UI.Image Health_Bar;
	
	public Transform cam;
	
	/// <summary>
	/// Bounds for T90 hit damage; hitMeT90Bullet negates both and removes an amount drawn between
	/// them.
	/// </summary>
	public float First_VaHealthT90;
	public float Second_VaHealthT90;
	
	/// <summary>
	/// Static, so other scripts can read it and it persists across scene loads; Awake clears it
	/// again.
	/// </summary>
	public static bool MeIsDead = false;
	
	
	
	public GameObject Distroied_Tank;
	public GameObject My_Tank;
	public Vector3 Local_Pos;
	
	
	public GameObject Mine_Exp;
	
	public Vector3 view;
	
	public static bool Bullet_Hit_Me = false;
	
	/// <summary>
	/// Static handle to the most recently started instance, assigned in Start.
	/// </summary>
	public static Health myhealth;
	
	
	public GameObject Can_TexturesAndTexts;
	public GameObject Fire;
	
	public GameObject First_GroupTex;
	public GameObject Second_GroupTex;
	
	
	
	/// <summary>
	/// Health uses left in this mission, set from the scene name and counted down by UseHealth.
	/// </summary>
	private int Health_Using_Time;
	public UnityEngine.UI.Text Health_UsingTimeText;
	
	
	public Transform Fire_Exp;
	
	public ParticleEmitter FireOutcore;
	public ParticleEmitter FireIncore;
	public ParticleEmitter FireSmoke;
	
	/// <summary>
	/// Keeps the failure clip to one play, even if the failure branch runs again while F is held.
	/// </summary>
	private bool AllowPlayAudio = true;
	
	public AudioSource audioSource;
	public AudioClip missionFailedAud;
	
	public void Start () {
		
		FireOutcore.emit = false;
		FireIncore.emit = false;
		FireSmoke.emit = false;
		
		// Assigned in Start, so scripts reading it in their own Awake may find it unset or stale.
		myhealth = this;
	}
	
	
	


	public void Awake () {
		
		// The three emitters are switched off together, gated on FireOutcore alone.
		if(FireOutcore) {
		
			FireOutcore.emit = false;
		
			FireIncore.emit = false;
			
			FireSmoke.emit = false;
			
		}
		
		// Must run before the text update below. The text is written only for a non-zero count, so
		// scenes not listed leave the text as set in the scene.
		Control_Health_Using();
		
		
		if(Health_Using_Time != 0)
		Health_UsingTimeText.text = ""+Health_Using_Time;
		
		//------- To Not Run Mission When Loading : BugFree------------
		Time.timeScale = 1;
		//--------------------------
		
		MissionDone.MissionComplete = false;
	
		
		
		Can_TexturesAndTexts.SetActive(true);
		
		First_GroupTex.SetActive(true);
		Second_GroupTex.SetActive(true);
		
		// Full health on every scene load; LevelFailedFN tests this value for 0.
		Health_Bar.fillAmount = 1;
		
		MeIsDead = false;
	}
	

	
	
	// Update is called once per frame
	public void Update () {
		
		// Checked every frame rather than inside ChangeHealth, so holding F can also trigger
		// failure.
		LevelFailedFN();
	
	}
	
	
	
	public void UseHealth() {
		
		// Example: at fill 0.9 with 2 uses left, a random 0.08 to 0.53 is added and the uses drop
		// to 1. At fill 0.92 or above, or with no uses left, nothing happens and no use is spent.
		if(!(Health_Bar.fillAmount >= 0.92f) && Health_Using_Time > 0) {
		
			ChangeHealth(Random.Range(0.08f, 0.53f));
			
			Health_Using_Time -= 1;
			
			Health_UsingTimeText.text = ""+Health_Using_Time;
		
			if(Health_Using_Time <= 0)
				Health_Using_Time = 0;
			
		}
	}
	
	
	/// <summary>
	/// Every health change goes through here, with negative values as damage. Image clamps
	/// fillAmount to 0 to 1, so heavy damage stops at 0, which LevelFailedFN detects, and healing
	/// stops at 1.
	/// </summary>
	public void ChangeHealth(float Adjust) {
		
		Health_Bar.fillAmount += Adjust;
		
		AdjustFire();
	}
	
	
	/// <summary>
	/// Ignored once dead, so later hits neither hurt nor spawn explosions. Example: with bounds 0.1
	/// and 0.2, a hit removes between 0.1 and 0.2 of the bar.
	/// </summary>
	public void hitMeT90Bullet() {
		
		if(!MeIsDead) {
		
			ChangeHealth(Random.Range(-First_VaHealthT90, -Second_VaHealthT90));
			
			Instantiate(Fire_Exp, transform.position, Quaternion.identity);
			
		}
	}
	
	
	public void AdjustFire() {
		
		// Fire and smoke run at half health or below, and stop again once healing lifts the fill
		// above 0.5.
		if(Health_Bar.fillAmount <= 0.5f) {
		
			FireOutcore.emit = true;
			
			FireIncore.emit = true;
			
			FireSmoke.emit = true;
		}
		
		
		else {
		
			
			FireOutcore.emit = false;
			
			FireIncore.emit = false;
			
			FireSmoke.emit = false;
							
		}
	}
	
	
	
	
	public void OnCollisionEnter (Collision hit) {
		
		
		// A Mine-50 removes 0.33 to 0.5 of the bar, and a Mine-100 removes 0.55 to 1, so one
		// Mine-100 from full can end the mission. The mine is destroyed so the same one cannot hit
		// twice.
		if(hit.gameObject.tag == "Mine-50") {
			
			Instantiate(Mine_Exp, transform.position, Quaternion.identity);
			
			ChangeHealth(Random.Range(-0.33f, -0.5f));
			
			Invoke("hideBlood", Random.Range(0.3f, 0.5f));
			
			Destroy(hit.gameObject);
		}
		
		
		else if(hit.gameObject.tag == "Mine-100") {
			
			
			Instantiate(Mine_Exp, transform.position, Quaternion.identity);
			
			
			ChangeHealth(Random.Range(-0.55f, -1f));
			
			Invoke("hideBlood", Random.Range(0.3f, 0.5f));
			
			Destroy(hit.gameObject);
			
		}
		
		
		
		
	}
	
	
	
	public void LevelFailedFN() {
		
		
		// Fails when health is empty, the player isn't already dead and the mission isn't
		// complete; holding F forces the branch regardless. Setting MeIsDead below stops the
		// health route from firing again on later frames.
		if((Health_Bar.fillAmount <= 0 && !MeIsDead && !MissionDone.MissionComplete) || 
			Input.GetKey(KeyCode.F)) {
			
			// Clears the shared control flag so the tank stops taking input.
			TankControlling.AllowControl = false;
			
			
			if(AllowPlayAudio) {
				
				audioSource.PlayOneShot(missionFailedAud, 1);
				AllowPlayAudio = false;
			}
			
			MeIsDead = true;
			
			
			// Unparented so the camera no longer moves with its former parent.
			cam.parent = null;
			
			
			// Hides the in-game texts and both texture groups that Awake showed, leaving only the
			// failed panel.
			Can_TexturesAndTexts.SetActive(false);
			
			First_GroupTex.SetActive(false);
			Second_GroupTex.SetActive(false);
			
			Debug.Log("failed");
			
			Failed_Panel.SetActive(true);
		}
	}
	
	
	/// <summary>
	/// Maps the scene name to the number of allowed health uses. A scene not listed leaves the
	/// field at its default of 0, which disables UseHealth and leaves the uses text unchanged in
	/// Awake.
	/// </summary>
	public void Control_Health_Using() {
		
		
		//----------------------------- Mission-1	: 3 -------------------------------------
		
		if(Application.loadedLevelName == "Mission-1")
			Health_Using_Time = 3;
		
		//----------------------------- Mission-2	: 2 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-2")
			Health_Using_Time = 2;
		
		
		//----------------------------- Mission-3	: 3 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-3")
			Health_Using_Time = 3;
	
	
		//----------------------------- Mission-4	: 2 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-4")
			Health_Using_Time = 2;
			
	
		
		//----------------------------- Mission-5	: 4 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-5")
			Health_Using_Time = 4;
	
	
		//----------------------------- Mission-6	: 3 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-6")
			Health_Using_Time = 3;
	
	
		//----------------------------- Mission-7	: 2 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-7")
			Health_Using_Time = 2;
		
		
		//----------------------------- Mission-8	: 3 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-8")
			Health_Using_Time = 3;
		
		
		//----------------------------- Mission-9	: 2 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-9")
			Health_Using_Time = 2;
		
		
		//----------------------------- Mission-10	: 1 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-10")
			Health_Using_Time = 1;
	
	
		//----------------------------- Mission-11	: 3 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-11")
			Health_Using_Time = 3;
			
	
		//----------------------------- Mission-12	: 2 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-12")
			Health_Using_Time = 2;
		
		
		//----------------------------- Mission-13	: 4 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-13")
			Health_Using_Time = 4;
		
		
		//----------------------------- Mission-14	: 2 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-14")
			Health_Using_Time = 2;
	
	
		//----------------------------- Mission-15	: 1 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-15")
			Health_Using_Time = 1;
		
		
		//----------------------------- Mission-16	: 3 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-16")
			Health_Using_Time = 3;
		
		
		//----------------------------- Mission-17	: 2 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-17")
			Health_Using_Time = 2;
		
		
		//----------------------------- Mission-18	: 4 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-18")
			Health_Using_Time = 4;
		
		
		//----------------------------- Mission-19	: 3 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-19")
			Health_Using_Time = 3;
		
		
		//----------------------------- Mission-20	: 2 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-20")
			Health_Using_Time = 2;
		
		
		//----------------------------- Mission-21	: 3 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-21")
			Health_Using_Time = 3;
		
		
		//----------------------------- Mission-22	: 2 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-22")
			Health_Using_Time = 2;
		
		
		//----------------------------- Mission-23	: 3 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-23")
			Health_Using_Time = 3;
		
		
		//----------------------------- Mission-24	: 1 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-24")
			Health_Using_Time = 1;
		
		
		//----------------------------- Mission-25	: 3 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-25")
			Health_Using_Time = 3;
		
		
		//----------------------------- Mission-26	: 2 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-26")
			Health_Using_Time = 2;
		
		
		//----------------------------- Mission-27	: 3 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-27")
			Health_Using_Time = 3;
		
		
		//----------------------------- Mission-28	: 2 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-28")
			Health_Using_Time = 2;
		
		
		//----------------------------- Mission-29	: 3 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-29")
			Health_Using_Time = 3;
		
		
		//----------------------------- Mission-30	: 2 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-30")
			Health_Using_Time = 2;
		
		
		//----------------------------- Mission-31	: 3 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-31")
			Health_Using_Time = 3;
		
		
		//----------------------------- Mission-32	: 4 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-32")
			Health_Using_Time = 4;
		
		
		//----------------------------- Mission-33	: 3 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-33")
			Health_Using_Time = 3;
		
		
		//----------------------------- Mission-34	: 3 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-34")
			Health_Using_Time = 3;
		
		
		//----------------------------- Mission-35	: 2 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-35")
			Health_Using_Time = 2;
		
		
		//----------------------------- Mission-36	: 1 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-36")
			Health_Using_Time = 1;
		
		
		//----------------------------- Mission-37	: 2 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-37")
			Health_Using_Time = 2;
		
		
		//----------------------------- Mission-38	: 3 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-38")
			Health_Using_Time = 3;
		
		
		//----------------------------- Mission-39	: 2 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-39")
			Health_Using_Time = 2;
		
		
		//----------------------------- Mission-40	: 3 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-40")
			Health_Using_Time = 3;
		
		
		//----------------------------- Mission-41	: 2 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-41")
			Health_Using_Time = 2;
		
		
		//----------------------------- Mission-42	: 3 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-42")
			Health_Using_Time = 3;
		
		
		//----------------------------- Mission-43	: 2 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-43")
			Health_Using_Time = 2;
		
		
		//----------------------------- Mission-44	: 3 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-44")
			Health_Using_Time = 3;
		
		
		//----------------------------- Mission-45	: 4 -------------------------------------
		else	if(Application.loadedLevelName == "Mission-45")
			Health_Using_Time = 4;
		
		//----------------------------- End-------------------------------------
		
	}
	
}
