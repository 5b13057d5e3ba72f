/*
 * Drives the GamePlay scene through the GameTest command runner, in free drive or as a chosen
 * career level. It checks objectives, scoring, sounds, health prompts, the hunter, pausing and the
 * tutorial by what the Player prints and by the state of named scene objects. Each test first
 * loads GamePlay with Career or FreeDrive. The helpers then look objects up by name. Hit teleports
 * the player's Lion onto a named object so that the contact runs.
 */
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GamePlayTests : GameTest
{
	/// <summary>
	/// Goes from the main menu through mode selection into free drive, then waits 0.1 seconds so
	/// the GamePlay scene is loaded before any lookup.
	/// </summary>
	void FreeDrive() { Do("click PlayButton", "click freemodeButton", "wait 0.1"); }

	/// <summary>
	/// A career level, as "Level Selection" would start it.
	/// </summary>
	string Career(int level)
	{
		// The level preference is set before loading so GamePlay reads it on start without the
		// menus. The text printed during the wait is returned, so a level that ends at once shows
		// its Game Over line here (see UnsetTargetsCountAsMet).
		PlayerPrefs.SetInt("Level", level);
		Application.LoadLevel("GamePlay");
		return Do("wait 0.1");
	}

	/// <summary>
	/// Takes the index-th object with this name in Engine.objects order, for scenes with several
	/// same-named animals; ElementAt throws when there are fewer.
	/// </summary>
	static GameObject Nth(string name, int index = 0) { return Engine.objects.Where(o => o.name == name).ElementAt(index); }

	/// <summary>
	/// Puts the Lion on the object for a frame, and gives back what it printed.
	/// </summary>
	string Hit(string name, int index = 0)
	{
		// Only the position is copied. The 0.04 second wait lets the contact be handled, and what
		// it printed (sounds, level loads) is returned.
		Find("Lion").transform.position = Nth(name, index).transform.position;
		return Do("wait 0.04");
	}

	/// <summary>
	/// Reads the first TextMesh under an objective icon: "x2" before play, "kills/target" once the
	/// help button reopens the dialog.
	/// </summary>
	static string Text(string icon) { return Find(icon).GetComponentInChildren<TextMesh>().text; }

	[Fact]
	public void CareerLevelOneShowsItsTargetsAndCompletesOnTheirKills()
	{
		Career(1);
		Assert.True(Find("objectivesDialouge").activeSelf);
		Assert.Equal("x1", Text("lionObjective"));
		Assert.Equal(Find("place2").transform.position, Find("beerObjective").transform.position);
		// Steering stays off while the objectives dialog is up and comes on with its play button.
		Assert.False(Find<JoyStick>("joyStick").joystickEnabled);
		Do("click playButton");
		Assert.True(Find<HealthBar>("Bar 2").enabled && Find<JoyStick>("joyStick").joystickEnabled && Find("gameTimer").activeSelf);
		Assert.False(Find("objectivesDialouge").activeSelf);
		Hit("LION");
		Do("click helpButton");
		Assert.Equal("1/1", Text("lionObjective"));
		Assert.Equal("0/1", Text("beerObjective"));
		Do("click playButton");
		// Hitting the BEAR meets the last level 1 target, so the level completes. The Earning of
		// 30 equals the score the same LION-then-BEAR pair reaches in
		// HitsScoreSoundAndStopThePrey.
		Assert.Contains("level Game Over", Hit("BEAR"));
		Assert.Equal(30, PlayerPrefs.GetInt("Earning"));
		Assert.Equal("LevelComplete", PlayerPrefs.saved["GameOver"]);
	}

	[Theory]
	[InlineData(1, "lion1 beer1")]
	[InlineData(2, "lion2 hipo1 wolf1")]
	[InlineData(3, "Cheeta1 wolf2 beer2")]
	[InlineData(4, "Zebra2 lion2 Panther1 beer1")]
	[InlineData(5, "Elephant1 Zebra2 deera2 wolf1")]
	[InlineData(6, "lion3 Cheeta1 hipo1 wolf1 Panther1")]
	[InlineData(7, "Panther1 Cheeta2 lion3 wolf2 hipo1")]
	[InlineData(8, "deera1 Zebra2 lion2 wolf2 hipo1 Cheeta1")]
	[InlineData(9, "lion2 deera1 Panther2 beer2 Elephant2 hipo1")]
	[InlineData(10, "lion3 Elephant2 Cheeta1 Zebra2 Panther2 wolf1")]
	[InlineData(11, "deera2 wolf2 lion1 beer2 Zebra3 hipo1")]
	[InlineData(12, "Zebra3 lion3 beer2 hipo1 Elephant1 wolf2 Cheeta1")]
	[InlineData(13, "wolf2 Elephant2 Cheeta2 deera1 Panther2 hipo1 beer2")]
	[InlineData(14, "beer2 lion1 Elephant1 hipo1 wolf2 Zebra1 deera1 Cheeta1")]
	[InlineData(15, "beer2 lion2 Elephant1 hipo1 wolf2 Zebra1 Cheeta1 Panther1")]
	public void EachLevelShowsItsTargetsOnThePlacesInOrder(int level, string targets)
	{
		Career(level);
		string[] expected = targets.Split(' ');
		for (int i = 0; i < expected.Length; i++) {
			// For "Zebra2" the letters give "ZebraObjective" and the single digit gives "x2"; the
			// pattern reads one digit, so every count in the data is one digit.
			string icon = Regex.Match(expected[i], "[a-zA-Z]+").Value + "Objective";
			Assert.Equal("x" + Regex.Match(expected[i], "[0-9]").Value, Text(icon));
			// The i-th target sits on place1, place2 and so on, in listed order.
			Assert.Equal(Find("place" + (i + 1)).transform.position, Find(icon).transform.position);
		}
		// Counts the public Objectives fields named "...Objective" whose GameObject is active. The
		// count must equal the number of targets, so no icon outside the list shows. The cast
		// takes each such field to hold a GameObject.
		Assert.Equal(expected.Length, typeof(Objectives).GetFields().Count(f => f.Name.EndsWith("Objective") && ((GameObject)f.GetValue(Find<Objectives>("GamePlay"))).activeSelf));
	}

	[Fact]
	public void CountsStopAtZeroEachAnimalCountsOnceAndAPositiveTargetBlocks()
	{
		Career(2);
		Do("click playButton");
		Hit("LION");
		// Moving the Lion away and waiting ends the first contact, so the next Hit touches the
		// same LION again; 1/2 afterwards shows one animal counts once.
		Find("Lion").transform.position = Vector3.zero;
		Do("wait 0.1");
		Hit("LION");
		Do("click helpButton");
		Assert.Equal("1/2", Text("lionObjective"));
		Do("click playButton");
		// Two more distinct LIONs would make three kills against a target of 2, yet the display
		// stays 2/2. The unmet hipo and wolf targets keep the level running.
		Hit("LION", 1);
		string output = Hit("LION", 2);
		Do("click helpButton");
		Assert.Equal("2/2", Text("lionObjective"));
		Assert.DoesNotContain("Game Over", output);
	}

	[Fact]
	public void UnsetTargetsCountAsMet()
	{
		// Level 16 lies past the fifteen in the theory above. With no targets, the level is
		// expected to complete during Career's own 0.1 second wait.
		Assert.Contains("level Game Over", Career(16));
		Assert.Equal("LevelComplete", PlayerPrefs.saved["GameOver"]);
	}

	[Fact]
	public void FreeDriveHasNoDialogAndKeepsEarningAtTheScore()
	{
		FreeDrive();
		Assert.False(Find("objectivesDialouge").activeSelf || Find("helpButton").activeSelf);
		Assert.True(Find<JoyStick>("joyStick").joystickEnabled);
		Hit("LION");
		Do("wait 1");
		// One LION hit leaves Earning at 20, the same 20 the score popup shows in
		// HitsScoreSoundAndStopThePrey.
		Assert.Equal(20, PlayerPrefs.GetInt("Earning"));
	}

	[Fact]
	public void FailAdsStepsPerStartWhileAdsAreOn()
	{
		// Each start of GamePlay steps Fail_ads 1, 2, 0, 1, wrapping to 0 after 2. With remove-ads
		// set it stays at the 1 left by the fourth start.
		foreach (int step in new[] { 1, 2, 0, 1 }) {
			Career(1);
			Assert.Equal(step, PlayerPrefs.GetInt("Fail_ads"));
		}
		PlayerPrefs.SetInt(GameConstants.remove_Ads_Preference_Tag, 1);
		Career(1);
		Assert.Equal(1, PlayerPrefs.GetInt("Fail_ads"));
	}

	[Fact]
	public void SteeringMovesTheLionByTheKnobsDeflection()
	{
		FreeDrive();
		Vector3 rest = Find("joyStick").transform.position;
		// A 600 drag moves the knob 3 units right of rest (to 3 decimals). Half a second of that
		// deflection carries the Lion to x between 5 and 5.5.
		Do("drag joyStick 600 0");
		Assert.Equal(rest.x + 3, Find("joyStick").transform.position.x, 3);
		Do("wait 0.5");
		Assert.InRange(Find("Lion").transform.position.x, 5, 5.5f);
		Do("release");
		Assert.Equal(rest, Find("joyStick").transform.position);
		// With the Lion component off, a one-second forward drag must leave z at 0, so that
		// component does the moving.
		Find<Lion>("Lion").enabled = false;
		Do("drag joyStick 0 300", "wait 1", "release");
		Assert.Equal(0, Find("Lion").transform.position.z);
	}

	[Fact]
	public void HitsScoreSoundAndStopThePrey()
	{
		FreeDrive();
		// Holding a 300 drag right for a second runs the Lion into the first LION. Every hit
		// prints wolfHitSound before the animal's own sound.
		Assert.Contains("sound wolfHitSound\nsound lionSound\n", Do("drag joyStick 300 0", "wait 1", "release"));
		GameObject prey = Nth("LION");
		Assert.False(prey.GetComponent<Way_Points>().enabled);
		Assert.Equal("death", prey.GetComponent<Animation>().played);
		Assert.Equal("Attack", Find<Animation>("Lepord").played);
		Assert.False(Find<Lion>("Lion").enabled);
		Assert.Equal(0.5f, Time.timeScale);
		GameObject popup = Find("scoreObject(Clone)");
		Assert.Equal("20", popup.GetComponent<TextMesh>().text);
		Assert.True(popup.transform.position.y > Find("scoreObject").transform.position.y);
		Assert.True(popup.GetComponent<TextMesh>().color.a < 1);
		Do("wait 2");
		Assert.True(Find<Lion>("Lion").enabled);
		// Splitting on "wolfHitSound" gives one more piece than there are occurrences, so this
		// checks exactly one hit sound for the BEAR.
		Assert.Equal(1, Hit("BEAR").Split("wolfHitSound").Length - 1);
		// The popup showed 20 after the LION, so the BEAR hit must add 10 to reach 30.
		Assert.Equal(30, Find<ScoreScript>("scoreObject").score);
	}

	[Theory]
	[InlineData("poles", 10)] [InlineData("fence", 10)] [InlineData("animals", 20)] [InlineData("vehical", 30)]
	[InlineData("ninjas", 50)] [InlineData("barrel", 5)] [InlineData("horse", 10)] [InlineData("cow", 10)]
	[InlineData("zebra", 10)] [InlineData("lion", 20)] [InlineData("goat", 15)] [InlineData("elephant", 25)]
	[InlineData("dino", 10)] [InlineData("uncatagory", 30)] [InlineData("boat", 20)] [InlineData("container", 20)]
	[InlineData("signBoards", 10)] [InlineData("hipo", 10)] [InlineData("deer", 10)] [InlineData("beer", 10)]
	[InlineData("wolf", 10)] [InlineData("cheta", 25)]
	public void PointsForEachTag(string tag, int points)
	{
		FreeDrive();
		LionCollisionScript collisions = Find<LionCollisionScript>("Lepord");
		// Scoring an elephant first shows the private score field is overwritten, not summed. For
		// "barrel" it must read 5, not 25 + 5.
		collisions.goatCollidedWithObjectType("elephant");
		collisions.goatCollidedWithObjectType(tag);
		Assert.Equal(points, typeof(LionCollisionScript).GetField("score", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(collisions));
	}

	[Theory]
	[InlineData("Deer", "deerSound")] [InlineData("Wolf", "wolfSound")] [InlineData("HIPPOPOTAMUS", "hipoSound")]
	[InlineData("SignBoardss", "woodHit")] [InlineData("Tractor_02", "metalHit")] [InlineData("Person1", "maleScream")]
	[InlineData("BEAR", "beerSound")] [InlineData("LION", "lionSound")] [InlineData("ELEPHANT", "elephantSound")]
	[InlineData("ZEBRA", "zebraSound")] [InlineData("cheetah", "cheeetaSound")] [InlineData("cheetah_black", "cheeetaSound")]
	public void EachHitPlaysTheObjectsOwnSound(string name, string sound)
	{
		FreeDrive();
		// Exact equality also checks that nothing else is printed during the hit.
		Assert.Equal("sound wolfHitSound\nsound " + sound + "\n", Hit(name));
	}

	[Fact]
	public void HealthAsksForDeerRefillsOnItsKillAndRunsOut()
	{
		FreeDrive();
		Do("wait 20");
		Assert.Contains("Kill Deer", Find<TextMesh>("Blink").text);
		Assert.True(Find("Blinking_Button").activeSelf);
		Hit("Deer", 1);
		// Precision 1 rounds both values to one decimal, so the refilled bar's x scale must round
		// to 1.0.
		Assert.Equal(1, Find("Bar 2").transform.localScale.x, 1);
		Assert.False(Find("Blinking_Button").activeSelf);
		Assert.Equal("", Find<TextMesh>("Blink").text);
		// Resetting Time.timeScale keeps the later 21 and 80 second waits at full speed, in case
		// the kill slowed time as a hit does in HitsScoreSoundAndStopThePrey.
		Time.timeScale = 1;
		Do("wait 21");
		Assert.Contains("Kill Wolf", Find<TextMesh>("Blink").text);
		// With no further kill, health runs out, and GameOver is saved as "over" rather than
		// "LevelComplete".
		Assert.Contains("level Game Over", Do("wait 80"));
		Assert.Equal("over", PlayerPrefs.saved["GameOver"]);
	}

	[Fact]
	public void HealthPromptsOnlyBetweenEightyAndSeventyPercentInTurn()
	{
		FreeDrive();
		TextMesh blink = Find<TextMesh>("Blink");
		// 85 and 69 lie outside the 70–80 band, so no prompt appears.
		foreach (float health in new[] { 85f, 69f }) {
			HealthBar.mytime = health;
			Do("wait 0.04");
			Assert.Equal("", blink.text);
		}
		foreach (string animal in new[] { "Deer", "Wolf", "BEAR", "ZEBRA" }) {
			// Clearing Health_Increasing_Animals_bool each round lets a new prompt show, and
			// prompts go Deer, Wolf, BEAR, ZEBRA in turn.
			HealthBar.mytime = 75;
			HealthBar.Health_Increasing_Animals_bool = false;
			Do("wait 0.04");
			Assert.Contains("Kill " + animal + "\n", blink.text);
		}
		// Killing the asked-for ZEBRA refills the bar, and the next prompt starts again at Deer.
		Hit("ZEBRA");
		Assert.Equal(1, Find("Bar 2").transform.localScale.x, 1);
		HealthBar.mytime = 75;
		Do("wait 0.04");
		Assert.Contains("Kill Deer\n", blink.text);
	}

	[Fact]
	public void HunterNearForFourSecondsKillsTheLion()
	{
		FreeDrive();
		// At z = -34 the hunter's clock runs: nothing has played by 3.8 seconds, and Death has
		// played by 4.2.
		Find("Lion").transform.position = new Vector3(0, 0, -34);
		Do("wait 3.8");
		Assert.Null(Find<Animation>("Lepord").played);
		Do("wait 0.4");
		Assert.Equal("Death", Find<Animation>("Lepord").played);
		Assert.Equal("Run", Find<Animation>("Hunter").played);
		Assert.True(Find<Way_Points>("Hunter").enabled && Find<Camera>("Cam2").enabled);
		Assert.False(Find<Lion>("Lion").enabled);
		Assert.Contains("blood(Clone)", Engine.objects.Select(o => o.name));
		Assert.Contains("level Game Over", Do("wait 2"));
		Assert.Equal("over", PlayerPrefs.saved["GameOver"]);
	}

	[Fact]
	public void HunterLeftBeforeFourSecondsSparesTheLion()
	{
		FreeDrive();
		Find("Lion").transform.position = new Vector3(0, 0, -34);
		Do("wait 3");
		// Leaving to z = -27 at 3 seconds, before the fourth, means no death follows in the next
		// five seconds.
		Find("Lion").transform.position = new Vector3(0, 0, -27);
		Do("wait 5");
		Assert.Null(Find<Animation>("Lepord").played);
	}

	[Fact]
	public void StrikingTheHunterFirstKillsItAndPlayGoesOn()
	{
		FreeDrive();
		Assert.Contains("sound maleScream", Hit("Hunter"));
		Assert.Equal("Daying_on_belt", Find<Animation>("Hunter").played);
		Assert.True(Find<Camera>("Cam2").enabled);
		Assert.False(Find<Lion>("Lion").enabled);
		// Cam2 and the disabled Lion last about three seconds, then play resumes with no Game
		// Over.
		Do("wait 3.1");
		Assert.False(Find<Camera>("Cam2").enabled);
		Assert.True(Find<Lion>("Lion").enabled);
		Assert.DoesNotContain("Game Over", Do("wait 5"));
	}

	[Fact]
	public void PauseFreezesAndResumesRestartRenewsHooksAndMainMenuLeaves()
	{
		Career(1);
		Do("click pauseButton");
		// Pause does nothing while the objectives dialog is still up.
		Assert.False(Find("pauseDialouge").activeSelf);
		Do("click playButton", "click pauseButton");
		Assert.True(Find("pauseDialouge").activeSelf);
		Assert.False(Find<HealthBar>("Bar 2").enabled || Find<JoyStick>("joyStick").joystickEnabled);
		Do("click resumeButton");
		Assert.False(Find("pauseDialouge").activeSelf);
		Assert.True(Find<HealthBar>("Bar 2").enabled && Find<JoyStick>("joyStick").joystickEnabled);
		// Restart shows the end-of-game interstitial, then reloads GamePlay. The later hit
		// printing exactly the two sounds shows nothing from the first scene answers it too.
		Assert.Contains("ad showAd interstitialOnGpEnd\nlevel GamePlay\n", Do("click pauseButton", "click restartButton"));
		Do("wait 0.1", "click playButton");
		Assert.Equal("sound wolfHitSound\nsound lionSound\n", Hit("LION"));
		Assert.Contains("level Mainmenu2", Do("click pauseButton", "click mainMenuButton"));
	}

	[Fact]
	public void TutorialShowsOnTheFirstGamePlayOnlyForFiveSeconds()
	{
		FreeDrive();
		Assert.True(Find("tutorialDialouge").activeSelf);
		Do("wait 5");
		// After five seconds the dialog object is gone from Engine.objects, not just hidden. After
		// a restart the new scene's copy stays inactive.
		Assert.DoesNotContain("tutorialDialouge", Engine.objects.Select(o => o.name));
		Do("click pauseButton", "click restartButton", "wait 0.1");
		Assert.False(Find("tutorialDialouge").activeSelf);
	}

	[Fact]
	public void AnimalsWalkTheirPaths()
	{
		FreeDrive();
		Vector3 start = Nth("ZEBRA").transform.position;
		Do("wait 0.5");
		Assert.NotEqual(start, Nth("ZEBRA").transform.position);
	}

	[Fact]
	public void IdleAnimationSwitchesOnTheAnimationEvent()
	{
		FreeDrive();
		// The send command delivers the animation event to the Lion, which must then play one of
		// its three idle clips.
		Do("send Lion onAnimationCompleteEvent");
		Assert.Contains(Find<Animation>("Lion").played, new[] { "Idle", "Idle_Look", "Idle_Sit" });
	}
}
