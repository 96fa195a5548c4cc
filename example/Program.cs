// The start: does the engine's part through the stand-in (loads the scenes, runs the frames at 50 a
// second, presses the buttons and keys a player would) and sets the real scripts going.
using UnityEngine;

public static class Program {

	private const float Frame = 0.02f;

	public static int Main() {
		Scenes.Load("Main");
		Engine.Step(Frame);
		Debug.Log("== Main menu: Play");
		GameObject.Find("Manager").GetComponent<Manager>().GoGame();
		Engine.Step(Frame);
		Debug.Log("== " + Application.loadedLevelName + " loaded");
		Engine.Step(Frame);
		Debug.Log("== One shell from the reserve, then left ctrl");
		GameObject tank = GameObject.Find("PlayerTank");
		tank.GetComponent<TankShoot>().UseBullet();
		Engine.Press("left ctrl");
		Engine.Step(Frame);
		Engine.Release("left ctrl");
		for(int frame = 1; frame <= 300 && !Engine.quitRequested; frame++) {
			Engine.Step(Frame);
			if(frame % 50 == 0)
				Report(tank);
		}
		return 0;
	}

	/// <summary>What a player would see on the HUD.</summary>
	private static void Report(GameObject tank) {
		Health health = tank.GetComponent<Health>();
		TankShoot shoot = tank.GetComponent<TankShoot>();
		Debug.Log("== " + Time.time.ToString("0") + " s, " + Application.loadedLevelName +
			": health bar " + health.Health_Bar.fillAmount.ToString("0.00") +
			", shells " + shoot.Bullets_Num_UiText.text +
			", rockets " + tank.GetComponent<mytankattack>().curNum +
			", repairs " + health.Health_UsingTimeText.text);
	}
}
