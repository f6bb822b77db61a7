/*
 * Plays the example's levels through Program.Command as typed input would, then reads the results
 * back from GameObject.Find, Engine's lists and the game scripts' static fields. Begin resets the
 * static state that Engine.Load leaves alone (time scale, quit flag, input) and can step through
 * the menu into level 1. Frame counts are time: each frame advances Time.time by 0.02 s at time
 * scale 1, so 50 frames are one second. Small helpers find objects by name, spot what OnGUI drew
 * in the last frame and copy prefabs into the level.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Each test loads the example's levels and plays them with the player's commands; the engine's state is static,
// so they run one at a time, in this one class.
public class GameTests
{
	static void Run(params string[] lines)
	{
		foreach (var line in lines)
			Program.Command(line);
	}

	static void Begin(int level)
	{
		Time.timeScale = 1;
		Engine.quit = false;
		Input.acceleration = new Vector3();
		Input.axis = 0;
		// Engine.frame keeps counting across tests, so a press left by a test that ran no frame
		// after it would otherwise go down on this test's first frame.
		Input.keys.Clear();
		Levels.Register();
		Engine.Load(0);
		// This frame starts the menu's scripts; without it the click below would reach no
		// component, since SendTo skips any not yet started. The level then loads at the end of
		// the following frame, so level 1 begins with none of its own frames played.
		Run("frames 1");
		if (level == 1)
			Run("click play", "frames 1");
	}

	static GameObject Find(string name) => GameObject.Find(name);
	static T Get<T>(string name) where T : Component => Find(name).GetComponent<T>();
	static Vector3 At(string name) => Find(name).transform.position;
	static bool Drawn(string what) => Engine.drawn.Any(d => d.what == what);
	/// <summary>
	/// Scene order is creation order and copies are appended, so this is the newest bar or kataa;
	/// the prefabs are not in the scene.
	/// </summary>
	static GameObject LastBar() => Engine.scene.Last(g => g.name == "bar" || g.name == "kataa");
	static Transform Spawn(Transform prefab, float x, float y) => (Transform)Object.Instantiate(prefab, new Vector3(x, y, 0), new Quaternion());

	[Fact]
	public void MenuButtonsSlideInPulseAndShowTheBest()
	{
		PlayerPrefs.SetInt("high", 42);
		Begin(0);
		Run("frames 25");
		Assert.NotEqual(0, At("play").x);
		Run("frames 35");
		foreach (var name in new[] { "play", "rate", "help" })
			Assert.Equal(0, At(name).x);
		Run("frames 70");
		Assert.NotEqual(1, Find("play").transform.localScale.x);
		Assert.Equal("42", Get<TextMesh>("best").text);
		Run("key escape", "frames 1");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void PlayLoadsTheGameWithThePauseButton()
	{
		Begin(0);
		// The first frame loads level 1 at its end; the second runs its Start and OnGUI, where the
		// pause button is drawn.
		Run("click play", "frames 2");
		Assert.Equal(1, Engine.level);
		Assert.Equal(2, start_pause.flag);
		Assert.True(Drawn("button pause"));
	}

	[Fact]
	public void RateOpensTheStorePage()
	{
		Begin(0);
		Run("click rate");
		Assert.StartsWith("https://play.google.com/store/apps/details", Engine.urls.Last());
	}

	[Fact]
	public void HelpScrollsTheInstructionsLeftUntilMinusEight()
	{
		Begin(0);
		Run("click help");
		Assert.Equal(8, At("inst").x);
		Run("frames 101");
		Assert.Equal(6, At("inst").x, 2);
		Run("frames 800");
		Assert.InRange(At("inst").x, -8.03f, -8);
		float x = At("inst").x;
		Run("frames 50");
		Assert.Equal(x, At("inst").x);
	}

	[Fact]
	public void SoundButtonChoosesTheGameVolume()
	{
		Begin(0);
		// The tap is taken in the first frame's OnGUI by the button it hits, which still draws its
		// old texture there; the second frame redraws it, as drawn is cleared before each OnGUI.
		Run("tap 10 30", "frames 1", "frames 1");
		Assert.True(Drawn("button off"));
		Run("click play", "frames 2");
		Assert.Equal(0, AudioListener.volume);
		Run("key escape", "frames 2", "tap 10 30", "frames 1", "frames 1");
		Assert.True(Drawn("button on"));
		Run("click play", "frames 2");
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void AxisTiltAndUpKeySteerTheBall()
	{
		Begin(1);
		Run("axis -1", "frames 10", "axis 0");
		// -0.6 over 10 frames of 0.02 s is 3 units a second at a full axis.
		Assert.Equal(-0.6f, At("Ball").x, 3);
		Run("tilt 0.5", "frames 50");
		float x = At("Ball").x;
		Run("frames 10");
		float right = At("Ball").x - x;
		Assert.True(right > 0.5f);
		Get<ball_move>("Ball").move = 1;
		x = At("Ball").x;
		Run("frames 10");
		// With move set to 1 the same tilt must push half as far and the other way.
		Assert.Equal(-right / 2, At("Ball").x - x, 2);
		Run("key up", "frames 10");
		Assert.True(At("Ball").y > 1);
	}

	[Fact]
	public void ScoreCountsEachFrameButNotWhilePaused()
	{
		Begin(1);
		Run("frames 100");
		// Begin(1) leaves no frame played, so 100 frames give "100": one point a frame.
		Assert.Equal("100", Get<TextMesh>("score").text);
		Run("tap 10 30", "frames 1");
		string paused = Get<TextMesh>("score").text;
		Run("frames 50");
		Assert.Equal(paused, Get<TextMesh>("score").text);
	}

	[Fact]
	public void SpeedRisesEveryTenSecondsAndIsClampedAtTwoAndAHalf()
	{
		Begin(1);
		Run("frames 1");
		var ball = Get<ball_move>("Ball");
		ball.time = 10;
		Run("frames 1");
		Assert.Equal(1 + 1 / 6f, random_bar.speed, 4);
		ball.time = 60;
		Run("frames 1");
		Assert.Equal(2, Get<random_bar>("bar").difficulty);
		ball.time = 100;
		Run("frames 1");
		Assert.Equal(2.5f, random_bar.speed);
	}

	[Fact]
	public void BarsSpawnBelowRiseAndGoAtTheTop()
	{
		Begin(1);
		Run("frames 105");
		var first = Find("bar");
		var spawned = LastBar().transform;
		Assert.NotSame(first, spawned.gameObject);
		Assert.InRange(spawned.position.x, -2.3f, 2.3f);
		Assert.InRange(spawned.position.y, -6, -5.8f);
		foreach (var life in Engine.scene.Where(g => g.name == "life"))
			Assert.Equal(spawned.position + new Vector3(0, 0.5f, 0), life.transform.position);
		float y = spawned.position.y;
		Run("frames 10");
		Assert.True(spawned.position.y > y);
		first.transform.position = new Vector3(0, 6, 0);
		Run("frames 1");
		Assert.DoesNotContain(first, Engine.scene);
	}

	[Fact]
	public void SpikeBarsInARowStopAtTheDifficulty()
	{
		Begin(1);
		Run("frames 1");
		// Thirty rounds make it unlikely that random draws alone keep every new bar plain.
		for (int i = 0; i < 30; i++)
		{
			ball_move.spikesInRow = 1;
			LastBar().transform.position = new Vector3(0, -4, 0);
			Run("frames 1");
			Assert.Equal("bar", LastBar().name);
		}
	}

	// The ball at x picks up a life that rises into it; gives the x of its "+ 1" label.
	static float PickUp(float x)
	{
		Find("Ball").transform.position = new Vector3(x, 0, 0);
		// The life starts 0.7 below the ball; the stub's boxes (0.5 and 0.4) overlap once the gap
		// is under 0.45, so it must rise at least 0.25 to be picked up.
		Spawn(Get<random_bar>("bar").life, x, -0.7f);
		Run("frames 30");
		float labelX = Engine.drawn.First(d => d.what == "label + 1").rect.x;
		Run("frames 60");
		Assert.False(Drawn("label + 1"));
		return labelX;
	}

	[Fact]
	public void LifePickupAddsALifeFiftyPointsAndALabelBesideIt()
	{
		Begin(1);
		float right = PickUp(2);
		Assert.Equal("1", Get<TextMesh>("lives").text);
		// Begin leaves no frame played, so PickUp's 30 + 60 frames score 90, plus 50 for the life.
		Assert.Equal(90 + 50, ball_move.score);
		float left = PickUp(-2);
		Assert.Equal("2", Get<TextMesh>("lives").text);
		Assert.True(right > left);
	}

	[Fact]
	public void DangerRemovesALifeOnlyFromYTwoUp()
	{
		Begin(1);
		var life = Get<random_bar>("bar").life;
		var high = Spawn(life, 3, 3).gameObject;
		var low = Spawn(life, -3, -3).gameObject;
		Find("danger").transform.position = new Vector3(3, 3.5f, 0);
		Run("frames 5");
		Assert.DoesNotContain(high, Engine.scene);
		Find("danger").transform.position = new Vector3(-3, -2.5f, 0);
		Run("frames 5");
		Assert.Contains(low, Engine.scene);
	}

	[Fact]
	public void StarSetsTheMultiplierAndTheDangerBlinks()
	{
		Begin(1);
		var colours = new System.Collections.Generic.HashSet<Color>();
		for (int i = 0; i < 10; i++)
		{
			Run("frames 1");
			// Color is a struct with default equality, so the set keeps each distinct colour seen.
			colours.Add(Get<Renderer>("danger").material.color);
		}
		Assert.Contains(Color.red, colours);
		Assert.Contains(Color.white, colours);
		Spawn(Get<danger>("danger").star, 0, 0.6f);
		Run("frames 15");
		Assert.Equal(0, At("multi").x);
		Assert.NotNull(Find("plus"));
		int score = ball_move.score;
		Run("frames 10");
		// Fifty over ten frames is five points a frame, against one a frame without the star.
		Assert.Equal(score + 50, ball_move.score);
		Run("frames 250");
		Assert.Equal(-10, At("multi").x);
	}

	[Fact]
	public void FallenDangerAndStarComeBackAsTheOtherHigherUp()
	{
		Begin(1);
		Run("frames 1");
		Find("danger").transform.position = new Vector3(1, -5.99f, 0);
		Run("frames 1");
		Assert.Null(Find("danger"));
		var star = At("star");
		Assert.InRange(star.y, 16, 31);
		Assert.Contains(star.x, new[] { -1f, 1f });
		Find("star").transform.position = new Vector3(star.x, -5.99f, 0);
		Run("frames 1");
		var danger = At("danger");
		Assert.InRange(danger.y, 8, 15);
		Assert.Contains(danger.x, new[] { -2f, 0f, 2f });
	}

	[Fact]
	public void CrashBanksLivesStopsTheBarsAndBringsTheGameOverPanel()
	{
		PlayerPrefs.SetInt("high", 0);
		Begin(1);
		Run("frames 1");
		// The score below adds 1 for the frame before the key, 42 going up, and 50 for each of
		// these 2 lives.
		ball_move.life = 2;
		Run("key up", "frames 50");
		Assert.Null(Find("Ball"));
		var flash = Get<Renderer>("crash").material.color;
		Assert.True(flash.r == 1 && flash.g < 1 && flash.b < 1);
		// The ball reaches the spikes on its 42nd frame up.
		Assert.Equal(1 + 42 + 2 * 50, ball_move.score);
		Assert.Equal(ball_move.score, PlayerPrefs.GetInt("high"));
		Assert.Equal(-1.5f, At("_game_over").y);
		Assert.Equal(0.0257597f, At("share").x);
		float y = LastBar().transform.position.y;
		Run("frames 10");
		Assert.Equal(y, LastBar().transform.position.y);
		Run("frames 40");
		Assert.Null(Find("crash"));
	}

	[Fact]
	public void RestartScoresAgainAndBackShowsTheNewBest()
	{
		PlayerPrefs.SetInt("high", 0);
		Begin(1);
		Run("frames 100", "key up", "frames 60");
		int best = PlayerPrefs.GetInt("high");
		// The reload comes at the end of the first of these frames, so 1 + 10 played frames give
		// "11".
		Run("click restart", "frames 2", "frames 10");
		Assert.NotNull(Find("Ball"));
		Assert.Equal("11", Get<TextMesh>("score").text);
		Run("key up", "frames 60", "click back", "frames 2");
		Assert.Equal(0, Engine.level);
		Assert.Equal(best.ToString(), Get<TextMesh>("best").text);
	}

	[Fact]
	public void ShareOpensTheFeedDialogWithTheScore()
	{
		Begin(1);
		Run("frames 10", "click share");
		Assert.StartsWith("https://www.facebook.com/dialog/feed?", Engine.urls.Last());
		Assert.Contains("scored%2010%20", Engine.urls.Last());
		Assert.DoesNotContain(" ", Engine.urls.Last());
	}

	[Fact]
	public void PauseTapStopsTimeAndEscapeReturnsToTheMenu()
	{
		Begin(1);
		Run("frames 5", "tap 10 30", "frames 2");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Drawn("button resume"));
		Assert.False(Drawn("button pause"));
		Run("tap 10 30", "frames 1");
		Assert.Equal(1, Time.timeScale);
		// Pausing again means Escape comes while paused; the menu must then have time scale 1
		// back, since Engine.Load does not reset it.
		Run("tap 10 30", "frames 1", "key escape", "frames 1");
		Assert.Equal(0, Engine.level);
		Assert.Equal(1, Time.timeScale);
		// The menu stays while the key is still held.
		Run("frames 5");
		Assert.False(Engine.quit);
	}

	[Fact]
	public void CloudsWrapAndTheSceneIsSetUp()
	{
		Begin(1);
		Run("frames 60");
		float x = At("clouds").x;
		Run("frames 10");
		Assert.True(At("clouds").x < x);
		Find("clouds").transform.position = new Vector3(-9.95f, 3, 4);
		Run("frames 1");
		Assert.Equal(9.95f, At("clouds").x, 2);
		Assert.Equal("jungle1", Get<Renderer>("background").material.mainTexture.name);
		var inset = Get<GUITexture>("share").pixelInset;
		Assert.Equal(102.4f, inset.width, 3);
		Assert.Equal(120, inset.height, 3);
		// 0.5859375 is 600 / 1024, the stub's Screen width over height.
		Assert.Equal(0.5859375f, Camera.main.aspect);
		Assert.Equal(-1, Screen.sleepTimeout);
	}
}
