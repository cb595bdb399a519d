/*
 * Checks two menu behaviours in the engine simulation: the selection camera moving to the position
 * and facing the target picked by index, with stepping clamped at both ends of a three-entry list,
 * and the ads component loading both units on its first frame, showing whichever ad is requested
 * and changing scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest {

	[Fact]
	public void SelectionCameraGlidesToTheCurrentPlayerAndStepsBetweenThree(){
		UserPrefs.currentPlayer = 1;
		// Entries sit 10 units apart on x, so the 5-unit and 1-unit tolerances below can only be
		// met near the intended entry.
		Transform[] positions = Enumerable.Range(0, 3).Select(index => Body("Position", "Untagged", new Vector3(10 * index, 2, -10)).transform).ToArray();
		Transform[] targets = Enumerable.Range(0, 3).Select(index => Body("Target", "Untagged", new Vector3(10 * index, 0, 0)).transform).ToArray();
		GameObject camera = new GameObject("Camera");
		camera.transform.position = new Vector3(0, 20, -40);
		PlayerSelectionCamera selection = camera.AddComponent<PlayerSelectionCamera>();
		selection.positions = positions;
		selection.targets = targets;
		// The camera starts at (0,20,-40), well away from entry 1 at (10,2,-10), so this checks
		// the glide from the starting index.
		Engine.Run(20);
		Assert.True(Vector3.Distance(camera.transform.position, positions[1].position) < 5);
		// Next, next (held at 2), back, back, back (held at 0).
		foreach(int index in new[] { 2, 2, 1, 0, 0 }){
			// Index 2 stands for a forward step, so the list gives 1→2, a held 2, then 2→1→0 and a
			// held 0.
			if(index == 2){
				selection.MoveNext();
			}else{
				selection.MoveBack();
			}
			Engine.Run(20);
			Assert.True(Vector3.Distance(camera.transform.position, positions[index].position) < 1);
			Vector3 toTarget = (targets[index].position - camera.transform.position).normalized;
			// A dot product above 0.99 means the camera points within about 8 degrees of its
			// target.
			Assert.True(Vector3.Dot(camera.transform.forward, toTarget) > 0.99f);
		}
	}

	[Fact]
	public void AdsLoadBothUnitsAndShowTheRequestedAd(){
		Ads ads = new GameObject("Ads").AddComponent<Ads>();
		Engine.Frame();
		// Sorted so that the order in which the units load does not matter.
		Assert.Equal(new[] { "YOUR_INTERSTITIAL_AD_UNIT_ID", "YOUR_VIDEO_AD_UNIT_ID" }, MoPub.loadedAdUnits.OrderBy(id => id));
		ads.RequestForMopubVideoAd();
		ads.ShowMopubVideo();
		ads.RequestForMopubInstertitialAd();
		ads.ShowMopubInstertitial();
		// Shown ads are compared in call order.
		Assert.Equal(new[] { "YOUR_VIDEO_AD_UNIT_ID", "YOUR_INTERSTITIAL_AD_UNIT_ID" }, MoPub.shownAds);
		ads.ScenecHANGE();
		Assert.Equal("DemoScene", Application.loadedLevelName);
	}
}
