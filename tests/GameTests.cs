/*
 * Runs the game's scenes end to end through a scripted player. Each test opens a scene with
 * Player.Open and feeds text commands such as wait, tap, drag and click through Player.Do. It then
 * reads sprite alpha, text meshes, transforms, Engine.scene and the console lines the game writes
 * for ads, sounds and opened addresses. The shared step arrays are consecutive stages of the
 * treatment, so a test reaches a late stage by replaying the stages before it in order. Parallel
 * runs are switched off because Engine.scene, Time.timeScale and Console are process-wide.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts a scene as the player does, plays it with the player's commands, and reads what
// the game's scripts computed.
public class GameTests
{
	/// <summary>
	/// Finishes the blood pressure stage. The first wait must come before the tray drag, because an
	/// earlier drag leaves the cuff hidden. Four taps step the reading and turn the Cube's collider
	/// off, and the last wait lets the next stage begin.
	/// </summary>
	static readonly string[] bloodPressure = { "wait 5.1", "drag bloodpressuretray bloodpressmachineOnArm", "tap Cube", "tap Cube", "tap Cube", "tap Cube", "wait 13.3" };
	/// <summary>
	/// The 13.2 s wait covers the 5.1 s until the stethoscope is removed plus the further 8.1 s
	/// until the injection's collider turns on.
	/// </summary>
	static readonly string[] stethoscope = { "drag stethotray stetho", "wait 13.2" };
	/// <summary>
	/// The third press empties the syringe and removes it.
	/// </summary>
	static readonly string[] injection = { "drag injectiontray injection", "tap injection", "tap injection", "tap injection" };
	/// <summary>
	/// Only characters other than Character1 reach this stage. The neck becomes tappable after
	/// about a second, and all four germs must be cleared before the wait.
	/// </summary>
	static readonly string[] neck = { "wait 1.1", "tap neckredness", "tap germ1", "tap germ2", "tap germ3", "tap germ4", "wait 5.2" };
	/// <summary>
	/// The blood has to be dragged away first, or the bonedown tap leaves the bone unturned.
	/// </summary>
	static readonly string[] nose = { "tap noseredness", "drag noseblood nosebloodcube", "tap bonedown", "wait 5.2" };
	/// <summary>
	/// Tapping the redness shows the x-ray, which the broken bone needs before a tap sets it.
	/// </summary>
	static readonly string[] arm = { "tap armredness", "tap brokenbone", "wait 4.1" };

	/// <summary>
	/// xUnit builds a new instance for each test, so this log holds only the current test's output.
	/// </summary>
	StringWriter output = new StringWriter();

	/// <summary>
	/// Redirects Console here so assertions can search what the game printed, such as "ad: …" and
	/// "sound: …" lines.
	/// </summary>
	public GameTests() { Console.SetOut(output); }

	/// <summary>
	/// Flattens the stage arrays into one command sequence and runs it in the given order.
	/// </summary>
	static void Play(params string[][] steps)
	{
		foreach (string line in steps.SelectMany(lines => lines)) Player.Do(line);
	}

	/// <summary>
	/// Loose commands, or a single array, bind here rather than to the params string[][] overload,
	/// and are run as one group.
	/// </summary>
	static void Play(params string[] lines) { Play(new[] { lines }); }

	/// <summary>
	/// Only the character choice is made in the selection scene. The test then opens the treatment
	/// scene directly, skipping the pool, mini game and map.
	/// </summary>
	static void Treatment(string character)
	{
		Player.Open("SelectionScene");
		Play("tap " + character);
		Player.Open("TreatmentScene");
	}

	/// <summary>
	/// Returns null once an object has been destroyed, which the Null assertions rely on.
	/// </summary>
	static GameObject Find(string name) { return GameObject.Find(name); }
	/// <summary>
	/// An alpha of 0 means the sprite is hidden. A missing object throws here rather than reading
	/// as hidden.
	/// </summary>
	static float Alpha(string name) { return Find(name).GetComponent<tk2dSprite>().color.a; }
	static string Text(string name) { return Find(name).GetComponent<tk2dTextMesh>().text; }

	[Fact]
	public void SplashOpensMainMenuAfterThreeSeconds()
	{
		Player.Open("SplashScene");
		// At 2.9 s the splash is still showing, and 0.2 s later, past the 3 s mark, the main menu
		// has opened.
		Play("wait 2.9");
		Assert.Equal("SplashScene", Engine.scene);
		Play("wait 0.2");
		Assert.Equal("MainMenu", Engine.scene);
	}

	[Fact]
	public void MainMenuPlayArrivesSwingsAndOpensSelection()
	{
		Player.Open("MainMenu");
		Play("wait 1.1");
		Assert.Equal(-2.077, Find("play").transform.position.y, 2);
		float swing = Find("play").transform.localEulerAngles.z;
		Play("wait 0.3");
		// The button keeps rotating after it arrives, so its angle differs 0.3 s later.
		Assert.NotEqual(swing, Find("play").transform.localEulerAngles.z);
		Play("tap play");
		Assert.Contains("ad: AdmobInterstitial", output.ToString());
		Assert.Equal("SelectionScene", Engine.scene);
	}

	[Fact]
	public void ChosenCharacterShowsAtThePool()
	{
		Player.Open("SelectionScene");
		Play("tap Character2");
		Assert.Equal("PoolScene", Engine.scene);
		Assert.NotNull(Find("Character2"));
		// Only the chosen character is kept in the pool scene.
		Assert.Null(Find("Character1"));
	}

	[Fact]
	public void PoolIntroShowsDoctorAndNextOpensMiniGame()
	{
		Player.Open("SelectionScene");
		// At 3.9 s the doctor is absent, and by 4.1 s it has appeared.
		Play("tap Character3", "wait 3.9");
		Assert.Null(Find("drcaracter3"));
		Play("wait 0.2");
		Assert.NotNull(Find("drcaracter3"));
		Assert.Equal(1, Alpha("nextbtn"));
		Play("tap nextbtn");
		Assert.Contains("ad: Unity_Prority_ChartBoost", output.ToString());
		Assert.Equal("MiniGame", Engine.scene);
	}

	[Fact]
	public void MiniGameItemsFillTheBinInOrder()
	{
		Player.Open("MiniGame");
		Play("wait 5.1");
		float bob = Find("pointer1").transform.position.y;
		Play("wait 0.2");
		Assert.NotEqual(bob, Find("pointer1").transform.position.y);
		Play("drag item2 bin");
		// Dragging item2 before item1 is refused, so its bin slot stays hidden.
		Assert.Equal(0, Alpha("binitem2"));
		Play("drag item1 bin", "drag item2 bin", "drag item3 bin", "drag item4 bin", "drag item5 bin");
		for (int i = 1; i <= 5; i++) Assert.Equal(1, Alpha("binitem" + i));
		Assert.Equal(1, Alpha("nextbtn"));
		Play("tap nextbtn");
		Assert.Equal("MapScene", Engine.scene);
	}

	[Fact]
	public void MapAmbulanceBringsNextWhichOpensTreatment()
	{
		Player.Open("MapScene");
		Play("wait 3.9");
		Assert.True(Find("AmbulanceSound").GetComponent<AudioSource>().isPlaying);
		Play("wait 2.2");
		// The siren plays at 3.9 s and has stopped by 6.1 s, when the next button has settled at y
		// = -0.5.
		Assert.False(Find("AmbulanceSound").GetComponent<AudioSource>().isPlaying);
		Assert.Equal(-0.5, Find("nextbtn").transform.position.y, 2);
		Play("tap nextbtn");
		Assert.Contains("ad: Unity_Skippable", output.ToString());
		Assert.Equal("TreatmentScene", Engine.scene);
	}

	[Fact]
	public void BloodPressureReadsOneHundredToOneFortyThenOneTwenty()
	{
		Treatment("Character1");
		Play("drag bloodpressuretray bloodpressmachineOnArm");
		Assert.Equal(0, Alpha("bloodpressmachineOnArm"));
		Play("wait 5.1", "drag bloodpressuretray bloodpressmachineOnArm");
		Assert.Equal(1, Alpha("bloodpressmachineOnArm"));
		// Each tap raises the reading by 20, from 100 through 140.
		foreach (string reading in new[] { "100", "120", "140" })
		{
			Play("tap Cube");
			Assert.Equal(reading, Text("TextMesh"));
		}
		// The fourth tap turns the collider off, so tk2dButton.Tap refuses the fifth and its
		// reason reaches the output.
		Play("tap Cube", "tap Cube");
		Assert.Contains("Cube's collider is off", output.ToString());
		Play("wait 2.1");
		// 2.1 s after the last reading, the display settles back to 120.
		Assert.Equal("120", Text("TextMesh"));
	}

	[Fact]
	public void StethoscopeShowsTheEcgThenTheInjectionComes()
	{
		Treatment("Character1");
		Play(bloodPressure);
		Play("drag stethotray stetho");
		Assert.Equal(1, Alpha("ecgmachine"));
		Assert.Equal(1, Alpha("number3"));
		Assert.True(Find("heartbeat").GetComponent<Animation>().isPlaying);
		Play("wait 5.1");
		Assert.Null(Find("stetho"));
		Play("wait 8.1");
		Assert.True(Find("injection").GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void InjectionEmptiesInThreePresses()
	{
		Treatment("Character1");
		Play(bloodPressure, stethoscope);
		Play("drag injectiontray injection", "tap injection", "tap injection");
		// Two presses shrink the medicine to zero width, and the third press removes the syringe.
		Assert.Equal(0, Find("injectionmedicine").transform.localScale.x);
		Play("tap injection");
		Assert.Null(Find("injection"));
		Assert.Equal(1, Alpha("lips1"));
	}

	[Fact]
	public void CharacterOneWoundIsCleanedAndBandaged()
	{
		Treatment("Character1");
		Play(bloodPressure, stethoscope, injection);
		Play("wait 10.1", "drag ceazer image1 2.1");
		Assert.True(Alpha("image1") <= 0);
		Play("drag ceazer image2 2.1", "drag ceazer cut1 2.5");
		Assert.Null(Find("image2"));
		Assert.True(Alpha("armredness") <= 0);
		Play("wait 8.2", "drag bendage armredness");
		Assert.Equal(1, Alpha("armbendage"));
	}

	[Fact]
	public void OtherCharactersGoFromInjectionToNeckAndClearFourGerms()
	{
		Treatment("Character2");
		Play(bloodPressure, stethoscope, injection);
		Play("wait 1.1");
		Assert.True(Find("neckredness").GetComponent<tk2dButton>().enabled);
		// For this character the neck is tappable and Character1's scissors stay hidden.
		Assert.Equal(0, Alpha("ceazer"));
		Play("tap neckredness", "tap germ1", "tap germ2", "tap germ3", "tap germ4");
		Assert.Null(Find("germ4"));
		Play("wait 4.1");
		Assert.Equal(6.5, Find("NeckTreatment").transform.position.x, 2);
	}

	[Fact]
	public void NoseBoneSetsOnlyOnceTheBloodIsGone()
	{
		Treatment("Character2");
		Play(bloodPressure, stethoscope, injection, neck);
		Play("tap noseredness", "tap bonedown");
		// Without the blood removed, the tap leaves the bone at 0°.
		Assert.Equal(0, Find("bonedown").transform.localEulerAngles.z);
		Play("drag noseblood nosebloodcube", "tap bonedown");
		Assert.Null(Find("noseblood"));
		Assert.Equal(1.364, Find("bonedown").transform.localEulerAngles.z, 3);
	}

	[Fact]
	public void ArmBoneSetsAfterTheXrayThenRetryAndHomeShow()
	{
		Treatment("Character2");
		Play(bloodPressure, stethoscope, injection, neck, nose);
		Play("tap brokenbone", "tap armredness");
		// Before the x-ray is shown, tapping the bone does nothing.
		Assert.Equal(0, Find("brokenbone").transform.localEulerAngles.z);
		Assert.Equal(1, Alpha("xray"));
		Play("tap brokenbone", "wait 4.1");
		Assert.Equal(22.813, Find("brokenbone").transform.localEulerAngles.z, 3);
		Assert.Equal(1, Alpha("Retry"));
		Assert.Equal(1, Alpha("Home"));
	}

	[Fact]
	public void RetryOpensSelectionAndASecondGameReachesTheFirstStep()
	{
		Treatment("Character2");
		Play(bloodPressure, stethoscope, injection, neck, nose, arm);
		Play("tap Retry");
		Assert.Equal("SelectionScene", Engine.scene);
		// Replays the whole route through pool, mini game and map into treatment. The reading
		// starts at 100 again, so nothing from the first game carries over.
		Play("tap Character1", "wait 4.1", "tap nextbtn", "wait 5.1", "drag item1 bin", "drag item2 bin", "drag item3 bin", "drag item4 bin", "drag item5 bin", "tap nextbtn", "wait 4.1", "tap nextbtn", "wait 5.1");
		Assert.Equal("TreatmentScene", Engine.scene);
		Assert.Equal(1, Alpha("pointer1"));
		Play("drag bloodpressuretray bloodpressmachineOnArm", "tap Cube");
		Assert.Equal("100", Text("TextMesh"));
	}

	[Fact]
	public void TimerCountsDownTurnsRedEndsAndGivesMoreTime()
	{
		Treatment("Character1");
		Play("wait 45.1");
		var text = Find("TimeText").GetComponent<UnityEngine.UI.Text>();
		// Seconds are not zero-padded, so nine seconds left shows as "0:9".
		Assert.Equal("Time Left 1:14", text.text);
		Play("wait 65.5");
		Assert.Equal("Time Left 0:9", text.text);
		Assert.Equal(Color.red, text.color);
		Assert.Contains("sound: Timer", output.ToString());
		Play("wait 9");
		Assert.NotNull(Find("MoreTime"));
		// At game over the clock is stopped with timeScale 0 until MoreTime is tapped.
		Assert.Equal(0, Time.timeScale);
		Play("tap MoreTime", "wait 1");
		Assert.Null(Find("MoreTime"));
		Assert.Equal("Time Left 0:18", text.text);
	}

	[Fact]
	public void RetryAndHomeSetTimeBackAfterAGameOver()
	{
		// Both buttons are checked to set timeScale back to 1. HomeButton runs last, so the test
		// ends on the main menu.
		foreach (string button in new[] { "RetryButton", "HomeButton" })
		{
			Treatment("Character1");
			Play("wait 120", "tap " + button);
			Assert.Equal(1, Time.timeScale);
		}
		Assert.Equal("MainMenu", Engine.scene);
	}

	[Fact]
	public void SampleEffectsMove()
	{
		string[] names = { "cube", "ScaleBtnEffect", "jellyeffect", "JuiceJelly", "LeftArrowEffect", "rightarrow", "arrowneweffect", "LoopRotate", "Rotation" };
		Player.Open("Samples");
		Play("wait 0.5");
		// Joins position, scale and rotation into one string, so any kind of motion shows up as a
		// change.
		var before = names.Select(name => Find(name).transform).Select(t => "" + t.position + t.localScale + t.localEulerAngles).ToList();
		// The scrolling background moves by texture offset, not transform, so it is checked
		// separately.
		float offset = Find("bgScrollling").GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_MainTex").x;
		Assert.Equal(1, Alpha("tree1"));
		Play("wait 1.25");
		var after = names.Select(name => Find(name).transform).Select(t => "" + t.position + t.localScale + t.localEulerAngles).ToList();
		for (int i = 0; i < names.Length; i++) Assert.True(before[i] != after[i], names[i] + " stands still");
		Assert.NotEqual(offset, Find("bgScrollling").GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_MainTex").x);
		Assert.Equal(0, Alpha("tree1"));
		Assert.Equal(1, Alpha("tree2"));
	}

	[Fact]
	public void MoveToSlidesInAndSceneFinishBouncesNextWithTaskSounds()
	{
		Player.Open("Samples");
		Play("wait 1.6");
		Assert.Equal(2, Find("banner").transform.position.y, 2);
		Assert.Contains("sound: task5", output.ToString());
		Assert.Contains("sound: task4", output.ToString());
		Play("wait 1");
		Assert.Equal(8.91, Find("next").transform.position.x, 2);
	}

	[Fact]
	public void SampleInfoDrawsLabelsAndItsLinkOpensTheAddress()
	{
		Player.Open("Samples");
		Play("wait 0.1");
		// GUILayout.drawn records each GUI element drawn, and exactly two labels are expected.
		Assert.Equal(2, GUILayout.drawn.Count(drawn => drawn.StartsWith("label: ")));
		// The click command presses the link by its label, and the game reports the address it
		// opens.
		Play("click http://itween.pixelplacement.com");
		Assert.Contains("open: http://itween.pixelplacement.com", output.ToString());
	}
}
