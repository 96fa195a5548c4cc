using UnityEngine;
using Xunit;

/// <summary>Jobs 1-10: menus, scene navigation and saved progress.</summary>
public class MenuTests : Frames {

	[Fact]
	public void AdObjectsAreMadeOnceAndKeptAcrossLoads() {
		Load("Main");
		GameObject ads = GameObject.Find("IntAds");
		Assert.NotNull(ads);
		Assert.NotNull(GameObject.Find("IntAdsVideo"));
		Find<Manager>("Manager").MoveToScene("Main");
		Run(0.1f);
		Assert.Same(ads, GameObject.FindGameObjectWithTag("IntAds"));
		Assert.Same(ads, Find<Manager>("Manager").IntAds);
		Object.Destroy(ads);
		Engine.Step(Frame);
		Assert.Null(GameObject.FindGameObjectWithTag("IntAds"));
	}
}
