// One test a job of the game, and the branches they rest on. The scenes are the example's own; the
// engine stand-in is static, so the tests run one at a time.
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
	/// <summary>
	/// At 0.02 this is exactly one frame, because Run computes Round(0.02 / 0.02) = 1 frame.
	/// </summary>
	static readonly float frame = Time.deltaTime;

	/// <summary>Clears the engine, starts at build index 1 as the game does, then loads index.</summary>
	static void Load (int level, int index) {
		// Destroys every object, including those marked keep that a level load would spare, so a
		// kept object from an earlier test cannot survive into this one.
		foreach (GameObject go in Object.FindObjectsOfType<GameObject>()) Object.Destroy(go);
		PlayerPrefs.DeleteAll();
		AdsMob.banner = null;
		AdsMob.interstitial = null;
		GameManager.Instance.level = level;
		Application.buildScene = Scenes.Build;
		Application.LoadLevel(1);
		// LoadLevel only takes effect at the start of the next frame, so this one frame clears the
		// scene, builds index 1, and runs Start and the updates once.
		Application.Run(frame);
		if (index == 1) return;
		Application.LoadLevel(index);
		Application.Run(frame);
	}

	static void Click (string name) {
		// SendMessage reaches the button's private OnMouseUpAsButton, which passes the click on
		// only while the button is enabled. A name missing from the scene throws here and fails
		// the test.
		GameObject.Find(name).SendMessage("OnMouseUpAsButton");
	}

	static T Get<T> (string name) where T : class {
		return GameObject.Find(name).GetComponent<T>();
	}

	[Fact]
	public void AdsLoadAndShowTheBannerAndLoadTheInterstitialAtStart () {
		Load(1, 1);
		Assert.NotNull(AdsMob.banner.request);
		Assert.True(AdsMob.banner.shown);
		Assert.Equal((AdSize.SmartBanner, AdPosition.Top), (AdsMob.banner.size, AdsMob.banner.position));
		Assert.NotNull(AdsMob.interstitial.request);
		Assert.False(AdsMob.interstitial.shown);
	}

	[Fact]
	public void MusicIsKeptThroughALoadAndTheNewCopyDestroysItself () {
		Load(1, 1);
		GameObject music = GameObject.Find("playmusic");
		Application.LoadLevel(3);
		Application.Run(frame);
		Assert.Same(music, GameObject.Find("playmusic"));
		Application.LoadLevel(1);
		Application.Run(frame);
		// After index 1 is rebuilt, exactly one object is tagged playmusic: the kept one, not the
		// copy Scenes just made.
		Assert.Equal(new[] { music }, GameObject.FindGameObjectsWithTag("playmusic"));
	}

	[Fact]
	public void CameraPansBetweenZeroAndNineWithBothButtonsOffWhileMoving () {
		Load(1, 1);
		Transform camera = Get<Transform>("tk2dCamera");
		tk2dButton left = Get<tk2dButton>("buttonLeft"), right = Get<tk2dButton>("buttonRight");
		void Pan (string button, float x) {
			Click(button);
			// The camera starts at x 0, so the first left click and the second click to 9 are not
			// moves. In those cases both buttons must stay on; otherwise both must be off.
			Assert.Equal(x != camera.position.x, !left.enabled && !right.enabled);
			// 1.1 s is 55 frames, a little past one second of game time.
			Application.Run(1.1f);
			Assert.Equal(x, camera.position.x);
			Assert.True(left.enabled && right.enabled);
		}
		Pan("buttonLeft", 0);
		Pan("buttonRight", 4.5f);
		Pan("buttonRight", 9);
		Pan("buttonRight", 9);
		Pan("buttonLeft", 4.5f);
	}

	[Theory]
	[InlineData(1, "order1 (1)", "fishtype", 2, -2.24f, new[] { "order1", "order1 (2)", "order1 (3)" })]
	[InlineData(2, "dorder (2)", "dogtype", 3, 7.110001f, new[] { "dorder", "dorder (1)", "dorder (3)" })]
	[InlineData(3, "corder (3)", "cattype", 4, 11.64f, new[] { "corder", "corder (1)", "corder (2)" })]
	public void AnOrderIsSavedGrowsAndLeadsToTheCashier (int level, string order, string key, int type, float particleX, string[] others) {
		Load(level, 1);
		Click(order);
		Assert.Equal(type, PlayerPrefs.GetInt(key, 0));
		// The particle system must sit at the clicked slot's x from Scenes.orderX, for example
		// -2.24 for slot 1.
		Assert.Equal(particleX, Get<Transform>("Particle System").position.x);
		Assert.All(others, other => Assert.False(Get<tk2dButton>(other).enabled));
		Assert.True(Get<tk2dButton>(order).enabled);
		Application.Run(1.1f);
		Assert.Equal(new Vector3(1.4f, 1.2f, 1), Get<Transform>(order).localScale);
		Assert.True(Get<ParticleSystem>("Particle System").isPlaying);
		// At 3.9 s after the click the scene has not changed; by 4.2 s it is index 3 with the
		// interstitial shown.
		Application.Run(2.8f);
		Assert.Equal((1, false), (Application.loadedLevel, AdsMob.interstitial.shown));
		Application.Run(0.3f);
		Assert.Equal((3, true), (Application.loadedLevel, AdsMob.interstitial.shown));
	}

	[Fact]
	public void AFishSwimsToItsPointTurnsAndComesBack () {
		Load(1, 1);
		Transform fish = Get<Transform>("FishOrder1");
		float start = fish.position.x;
		Application.Run(1);
		Assert.Equal(start - 0.5f, fish.position.x, 3);
		// Steps one frame at a time so the position is read in the frame the fish turns. The
		// 500-frame cap (10 s) stops a fish that never turns from hanging the test.
		for (int i = 0; i < 500 && fish.rotation.eulerAngles.y != 180; i++) Application.Run(frame);
		Assert.Equal(new Vector3(1.89f, -1.936363f, 0), fish.position);
		for (int i = 0; i < 500 && fish.rotation.eulerAngles.y != 0; i++) Application.Run(frame);
		Assert.Equal(new Vector3(3.355244f, -1.936363f, 0), fish.position);
	}

	[Fact]
	public void ACatTailTurnsToFortyTwoSecondsAfterZero () {
		Load(3, 1);
		Transform tail = Get<Transform>("tail1");
		int frames = 0;
		for (; frames < 200 && tail.rotation.eulerAngles.y == 0; frames++) Application.Run(frame);
		Assert.Equal(40, tail.rotation.eulerAngles.y);
		// 100 frames is 2 s; the range allows a frame or two of rounding either way.
		Assert.InRange(frames * frame, 1.95f, 2.05f);
		Application.Run(frame);
		Assert.Equal(0, tail.rotation.eulerAngles.y);
	}

	[Theory]
	[InlineData(1, "250", "fishtype", new[] { "order1", "mirror", "fish3" })]
	[InlineData(2, "650", "dogtype", new[] { "dorder", "fence", "dog3" })]
	[InlineData(3, "750", "cattype", new[] { "corder", "fence2", "cat3", "tail3" })]
	public void TheBillTypedKeyByKeyPaysAndShowsTheBoughtPet (int level, string bill, string key, string[] pet) {
		Load(level, 3);
		// Load clears PlayerPrefs, so the bought type is set only after the cashier scene is
		// built.
		PlayerPrefs.SetInt(key, 3);
		Assert.Equal("Total Bill:\n" + bill + "/-", Get<tk2dTextMesh>("billamount").text);
		for (int i = 0; i < 3; i++) {
			// Only the bill's next digit may be on; for "250" that is first "2", then "5", then
			// "0".
			string[] on = Enumerable.Range(0, 10).Select(d => d.ToString()).Where(d => Get<tk2dButton>(d).enabled).ToArray();
			Assert.Equal(new[] { bill[i].ToString() }, on);
			Click(bill[i].ToString());
			Assert.Equal(bill.Substring(0, i + 1), Get<tk2dTextMesh>("calamount").text);
		}
		Click("enter");
		Application.Run(1.1f);
		Assert.Equal(-1.5f, Get<Transform>("creditcard").position.y);
		Application.Run(1.1f);
		Assert.Equal(2.5f, Get<Transform>("recept").position.y);
		Assert.Equal(0, Get<tk2dSprite>("Calculator").color.a);
		Assert.False(Get<MeshRenderer>("calamount").enabled);
		Assert.True(Get<tk2dButton>("nextButton").enabled);
		Assert.Equal(1, Get<tk2dSprite>("nextButton").color.a);
		Assert.All(pet, name => Assert.Equal(1, Get<tk2dSprite>(name).color.a));
		// For example "fish3" becomes "fish1": a type that was not bought must stay hidden.
		Assert.Equal(0, Get<tk2dSprite>(pet[2].Replace('3', '1')).color.a);
	}

	[Fact]
	public void AKeyThatIsOffAndEnterWithADigitMissingDoNothing () {
		Load(1, 3);
		// Scenes builds every digit key off, so this click must not reach the cashier.
		Click("5");
		Assert.Equal("", Get<tk2dTextMesh>("calamount").text);
		Click("2");
		Click("5");
		Click("enter");
		Application.Run(3);
		// The card must still be at -5, where Scenes put it.
		Assert.Equal(-5, Get<Transform>("creditcard").position.y);
		Assert.Equal(1, Get<tk2dSprite>("Calculator").color.a);
		Assert.False(Get<tk2dButton>("nextButton").enabled);
	}

	[Theory]
	[InlineData(1, 2, "order1")]
	[InlineData(2, 3, "dorder")]
	[InlineData(3, 3, "corder")]
	public void NextRaisesTheLevelSlidesTheOrderOffAndLoadsTheOrderScreen (int level, int next, string order) {
		Load(level, 3);
		Transform slid = Get<Transform>(order);
		InterstitialAd ad = AdsMob.interstitial;
		// Scenes builds nextButton off, so the test turns it on. The second click checks the level
		// still rises only once: 1 becomes 2, and 3 stays 3.
		Get<tk2dButton>("nextButton").enabled = true;
		Click("nextButton");
		Click("nextButton");
		Assert.Equal(next, GameManager.Instance.level);
		Application.Run(1.1f);
		Assert.Equal(7, slid.position.x);
		Assert.True(ad.shown);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(next, GameManager.Instance.level);
	}
}
