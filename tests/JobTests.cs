// A test for each thing the game's scripts do for a player, then the branches they rest on, played through
// the example's host: Play gives what each command printed (its lines joined by ", "), the commands' outputs
// joined by " | ".
using System;
using System.IO;
using System.Linq;
using Heyzap;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit makes a new instance for each test. The constructor clears the scene, time, input and
/// level, deletes the saved settings and captures console output, and Dispose restores the console.
/// Tests run one at a time because they share static state and Console.
/// </summary>
public class JobTests : IDisposable
{
	readonly StringWriter log = new StringWriter();
	readonly TextWriter console = Console.Out;

	public JobTests()
	{
		Engine.NewScene();
		// Deleting the file stops values saved by an earlier test, such as GDPR_Selection, from
		// reaching this one.
		File.Delete("PlayerPrefs.txt");
		Console.SetOut(log);
	}

	public void Dispose() => Console.SetOut(console);

	static string Prefs => File.ReadAllText("PlayerPrefs.txt");
	static T Add<T>(string name) where T : Component => (T)Host.Add(name, typeof(T).Name);
	static GameObject Find(string name) => Host.Find(name);
	static string Places(params string[] names) => string.Join(" ", names.Select(name => Find(name).transform.position));

	string Play(params string[] commands) => string.Join(" | ", commands.Select(command =>
	{
		// Clearing the log before each command keeps only that command's lines; the outer line
		// breaks are trimmed and the inner ones become ", ".
		log.GetStringBuilder().Clear();
		Host.Run(command);
		return log.ToString().Trim().Replace("\n", ", ");
	}));

	/// <summary>
	/// An object rider with a Rigidbody, tagged Player; the trigger scripts react only to this tag,
	/// as Triggers_AndCollisionsByAnythingButThePlayerDoNothing checks.
	/// </summary>
	static void Player() => Add<Rigidbody>("rider").gameObject.tag = "Player";

	/// <summary>
	/// Starts the menu afresh. NewScene leaves the saved settings file in place, so consent saved
	/// in one launch is read by the next. The six frames run the menu's Start.
	/// </summary>
	string Launch(bool panelShown)
	{
		Engine.NewScene();
		Add<MainMenuManager>("menu");
		Find("startPanel").SetActive(panelShown);
		return Play("wait 0.1");
	}

	[Fact]
	public void ConsentOnFirstLaunchThenAdsOnTheNext()
	{
		// On a first launch, the hidden consent panel is turned on and nothing is started.
		Assert.Equal("startPanel on", Launch(false));
		Assert.Equal("Heyzap GDPR consent given, startPanel off", Play("send menu Yes"));
		Assert.Equal(1, PlayerPrefs.GetInt("GDPR_Selection"));
		Assert.Equal("Heyzap GDPR consent given, Heyzap started: HEYZAP_PUBLISHER_ID, flags " + HeyzapAds.FLAG_NO_OPTIONS
			+ ", Heyzap banner shown at the top, Heyzap rewarded ad fetched, Chartboost interstitial cached at Default, startPanel off", Launch(true));
	}

	[Fact]
	public void Consent_RefusalIsAppliedOnTheNextLaunchAndOtherValuesStartNothing()
	{
		Launch(false);
		Assert.Equal("Heyzap GDPR consent refused, startPanel off", Play("send menu NO"));
		Assert.Equal(2, PlayerPrefs.GetInt("GDPR_Selection"));
		Assert.StartsWith("Heyzap GDPR consent refused, Heyzap started", Launch(true));
		PlayerPrefs.SetInt("GDPR_Selection", 3);
		Assert.Equal("", Launch(true));
	}

	[Fact]
	public void SettingsAndPrivacyPolicy()
	{
		Add<MainMenuManager>("menu");
		Assert.Equal("SettingPanel on | URL opened: https://privacy-policy.example/policy", Play("send menu Settings", "send menu PrivacyPolicy"));
	}

	[Fact]
	public void PlayResetsTheRunAndLoadsTheGame()
	{
		// The score is static, so it is set here to show that pressing play resets it; the first
		// wait already prints time scale 1, so the script's first frames restore it.
		scoreScript.score = 5;
		Time.timeScale = 0;
		Add<playgame>("play");
		Assert.Equal("level mainMenu, time scale 1, audio on | Level loaded: loading, level loading, time scale 1, audio on",
			Play("wait 0.1", "send play OnMouseDown"));
		Assert.Equal(0, scoreScript.score);
		Add<loadingscript>("loader");
		Assert.StartsWith("Level loaded: BPK_bicycle_mobile", Play("wait 0.1"));
	}

	[Fact]
	public void MenuAfterARunShowsAnInterstitial()
	{
		Add<playgame>("play");
		Assert.Equal("Heyzap interstitial shown, Level loaded: mainMenu", Play("send play OnMouseDown2"));
	}

	[Fact]
	public void ScoreGrowsWithScaledTimeAndIsShownAndSaved()
	{
		scoreScript.score = 0;
		PlayerScore.playerScore = 2;
		var score = Add<scoreScript>("score");
		var player = Add<PlayerScore>("player");
		Time.timeScale = 2;
		// Sixty frames of 1/60 s at time scale 2 add up to 2 scaled seconds.
		Play("wait 1");
		Assert.Equal("2 4", score.scoreText.text + " " + player.score.text);
		Assert.Contains("Score\t" + PlayerScore.playerScore, Prefs);
	}

	[Fact]
	public void PickUpsAndPenaltiesForThePlayer()
	{
		scoreScript.score = 0;
		Player();
		Add<scoreMultiplier>("coinBox");
		Add<scoreMulTraffic>("bonus");
		Add<scoreMinus>("penalty");
		Find("coin").SetActive(true);
		// The waits run 114, 12, 60 and 96 frames. The coin is back on after 2.1 s but not after
		// 1.9 s, and coin2 goes off within 1.6 s.
		Assert.Equal("coinSound on, coin off |  | coin on | coinSound off | plusTenImage on, coin2 on | coin2 off",
			Play("send coinBox OnTriggerEnter rider", "wait 1.9", "wait 0.2", "wait 1", "send bonus OnTriggerEnter rider", "wait 1.6"));
		Assert.Equal(20, scoreScript.score);
		Play("send penalty OnTriggerEnter rider");
		Assert.Equal(0, scoreScript.score);
	}

	[Fact]
	public void Triggers_AndCollisionsByAnythingButThePlayerDoNothing()
	{
		scoreScript.score = 0;
		var scripts = new[] { "scoreMultiplier", "scoreMulTraffic", "scoreMinus", "repeatEnv", "trafficGenerate" };
		foreach (var script in scripts.Append("playerCollision"))
			Host.Add(script, script);
		var sends = scripts.Select(script => "send " + script + " OnTriggerEnter playerCollision");
		// The only change, cycle on, comes from the first frames of playerCollision, as in the
		// crash test, and not from the collision.
		Assert.Equal(" |  |  |  |  |  | cycle on", Play(sends.Append("send playerCollision OnCollisionEnter scoreMinus").Append("wait 3").ToArray()));
		Assert.Equal(0, scoreScript.score);
		Assert.Empty(Find("anim").GetComponent<Animator>().parameters);
	}

	[Fact]
	public void MoversMoveEachSecond()
	{
		Screen.sleepTimeout = 0;
		var movers = new[] { "move", "moveCycle", "movingRobo", "coinmovement", "spawnMover" };
		foreach (var mover in movers)
			Host.Add(mover, mover);
		Play("set coinmovement speed 3", "set spawnMover speed -4", "wait 1");
		// After one second each mover has gone its distance; the two set here move by their
		// speeds, 3 and -4 along x.
		Assert.Equal("(0.00, 0.00, 5.00) (0.00, 0.00, -1.00) (0.00, 0.00, 10.00) (3.00, 0.00, 0.00) (-4.00, 0.00, 0.00)", Places(movers));
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
	}

	[Fact]
	public void SteeringByAxisAndWheelie()
	{
		Add<leftRight>("rider");
		Add<swipeOn>("swipeButton");
		Add<tiltOn>("tiltButton");
		Play("axis Horizontal 0.5", "wait 1", "send swipeButton OnMouseDown", "wait 1");
		Assert.Equal("(5.00, 0.00, 0.00)", Places("rider"));
		Play("send tiltButton OnMouseDown", "wait 1");
		Assert.Equal("(10.00, 0.00, 0.00)", Places("rider"));

		Add<whellie>("wheelie");
		Play("send wheelie OnPointerDown");
		Assert.True(whellie.pressed);
		Play("send wheelie OnPointerUp");
		Assert.False(whellie.pressed);
	}

	/// <summary>
	/// A whole swipe: touch at (100, 100), move by dx and dy, then release, each for one frame.
	/// </summary>
	void Swipe(float dx, float dy) => Play("touch Began 100 100", $"touch Moved {100 + dx} {100 + dy}", "touch Ended 0 0");

	[Fact]
	public void SwipeNeedsOver40PixelsOncePerTouchInFourDirectionsAndJumpJumps()
	{
		var body = Add<Rigidbody>("rider");
		var jumps = Add<swipeCode>("rider").anim2.parameters;
		// A move of 40 pixels to the left adds no force, but 41 pixels, below, adds 300; later
		// moves in the same touch add nothing.
		Play("touch Began 100 100", "touch Moved 60 100");
		Assert.Equal(0, body.force.x);
		Play("touch Moved 59 100", "touch Moved 20 100", "touch Ended 20 100");
		Assert.Equal(300, body.force.x);
		// A right swipe takes the 300 back off, and a down swipe neither pushes nor jumps; only an
		// up swipe sets the Jump bool.
		Swipe(50, 0);
		Swipe(0, -50);
		Assert.Equal(0, body.force.x);
		Assert.Empty(jumps);
		Swipe(0, 50);
		Assert.True(jumps["Jump"]);
		jumps.Clear();
		Play("send rider jump");
		Assert.True(jumps["Jump"]);
	}

	[Fact]
	public void EndlessRoadCopiesGroundAndTraffic()
	{
		Player();
		Add<repeatEnv>("roadEnd");
		Add<trafficGenerate>("spawner");
		Find("ground").transform.position = new Vector3(1, 2, 3);
		Find("spawnPoint").transform.position = new Vector3(4, 0, 50);
		Play("send roadEnd OnTriggerEnter rider", "send spawner OnTriggerEnter rider");
		// The ground copy lands 1400 units back on z (3 to -1397), and the traffic copy lands at
		// the spawn point.
		Assert.Equal("(1.00, 2.00, -1397.00) (4.00, 0.00, 50.00)", Places("ground(Clone)", "traffic(Clone)"));
	}

	[Fact]
	public void CrashLosesTheRunAndDestroyersRemoveWhatHitsThem()
	{
		Player();
		var crash = Add<playerCollision>("car");
		Find("joystick").SetActive(true);
		Assert.Equal("cycle on | audioHit on |  | cycle off, losePanel on, camera on, joystick off, level mainMenu, time scale 0, audio on",
			Play("wait 0.1", "send car OnCollisionEnter rider", "wait 2.3", "wait 0.3"));
		Assert.True(crash.anim.parameters["booldead"]);

		foreach (var (script, name) in new[] { ("destroy", "traffic"), ("destroyCoin", "coin") })
		{
			Host.Add(script, script);
			new GameObject("stone");
			new GameObject(name);
			// The Replace drops a line that the destroy scripts log. A stone is removed alone,
			// while traffic or a coin also removes the destroyer's object.
			Assert.Equal($"stone removed | {script} removed, {name} removed",
				Play($"send {script} OnCollisionEnter stone", $"send {script} OnCollisionEnter {name}").Replace("sdsdsdsdsdsd, ", ""));
		}
	}

	[Fact]
	public void PauseHoldsTheScoreAndMoversThenResumeAndNextLevel()
	{
		scoreScript.score = 0;
		Add<scoreScript>("score");
		Add<move>("road");
		Add<Pause>("pauseButton");
		Add<resume>("resumeButton");
		// While paused, a second passes at time scale 0, so each frame adds no time and neither
		// the score nor the road moves.
		Assert.Equal("pausemenu on, level mainMenu, time scale 0, audio paused |  | Heyzap interstitial shown, pausemenu off, "
			+ "level mainMenu, time scale 1, audio on |  | Level loaded: level2, level level2, time scale 1, audio on",
			Play("send pauseButton OnMouseDown", "wait 1", "send resumeButton OnMouseDown", "set resumeButton levelname level2", "send resumeButton nextlevel"));
		Assert.Equal(0, scoreScript.score);
		Assert.Equal("(0.00, 0.00, 0.00)", Places("road"));
		Assert.Contains("savedlevel\tlevel2", Prefs);
	}

	[Fact]
	public void RestartShowsARewardedAdAndReloadsTheLevel()
	{
		Application.LoadLevel("BPK_bicycle_mobile");
		// Fetching first makes a rewarded ad available for restart to show.
		HZIncentivizedAd.Fetch();
		scoreScript.score = 50;
		AudioListener.pause = true;
		Time.timeScale = 0;
		Add<restartlevel>("restart");
		Assert.Equal("Heyzap rewarded ad shown, Level loaded: BPK_bicycle_mobile, level BPK_bicycle_mobile, time scale 1, audio on",
			Play("send restart OnMouseDown"));
		Assert.Equal(0, scoreScript.score);
	}

	[Fact]
	public void BackToTheMenuShowsTheRewardedAdOnlyWhenFetched()
	{
		Add<backtomain>("back");
		// The script fetches a rewarded ad in its first frames. Only the first yes shows it,
		// because showing uses up the fetch, so the second yes only loads the menu.
		Assert.Equal("Heyzap rewarded ad fetched | exitGUI on | Heyzap interstitial shown, exitGUI off | "
			+ "Heyzap rewarded ad shown, Level loaded: mainMenu | Level loaded: mainMenu",
			Play("wait 0.1", "send back back", "send back no", "send back yes", "send back yes"));
	}

	[Fact]
	public void QuitDialogueAndQuit()
	{
		Add<quitdialogueopen>("quitWatch");
		Add<close_dialogue>("closeButton");
		Add<quitgame>("quitButton");
		AudioListener.pause = true;
		Find("dialogbox").SetActive(true);
		// The first frames unpause audio. Escape, held for one frame, opens the exit dialogue, and
		// the close button hides the dialog box.
		Assert.Equal("level mainMenu, time scale 1, audio on | exitdialoguebox on | dialogbox off | Application quit",
			Play("wait 0.1", "key Escape", "send closeButton OnMouseDown", "send quitButton exitgame"));
	}

	[Fact]
	public void SoundOnAndOff()
	{
		Add<sound>("soundButton");
		Find("musicon").SetActive(true);
		Assert.Equal("musicon off, musicoff on, level mainMenu, time scale 1, audio paused", Play("send soundButton soundoff"));
		Assert.Contains("sound\t0", Prefs);
		Assert.Equal("musicon on, musicoff off, level mainMenu, time scale 1, audio on", Play("send soundButton soundon"));
		Assert.Contains("sound\t1", Prefs);
	}

	[Fact]
	public void StoreLinks()
	{
		Add<feedback>("feedbackButton");
		Add<moreapps>("moreButton");
		Assert.Equal("URL opened: https://play.google.com/store/apps/details?id=com.welleren.grand_city_runner | "
			+ "URL opened: https://play.google.com/store/apps/developer?id=Example+Studio", Play("send feedbackButton OnMouseDown", "send moreButton OnMouseDown"));
	}

	[Fact]
	public void CameraSwitchWrapsAfterTheLast()
	{
		var text = Add<CameraSwitch>("cameras").text;
		Find("objects1").SetActive(true);
		Play("wait 0.1");
		Assert.Equal("objects1", text.text);
		// After objects3 the next switch wraps to objects1, and the text shows the name of the
		// current object.
		Assert.Equal("objects1 off, objects2 on | objects2 off, objects3 on | objects1 on, objects3 off",
			Play("send cameras NextCamera", "send cameras NextCamera", "send cameras NextCamera"));
		Assert.Equal("objects1", text.text);
	}

	[Fact]
	public void BannerOff()
	{
		Add<bannerhide>("banner");
		Assert.Equal("Heyzap banner hidden", Play("wait 0.1"));
	}
}
