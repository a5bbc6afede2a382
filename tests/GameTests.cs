/*
 * Plays the example's scenes through Program.Run, one xUnit class for each part of the game: menu,
 * level choice, round, driving and cameras. Each test calls Start to reset the engine and the
 * statics the scenes read. It then presses drawn controls by name, touches raw screen points or
 * sends keys, runs frames, and checks objects, stored values and what the last frame drew. Engine,
 * Time and the game's statics are shared by all tests, so parallel runs are turned off. Dispose
 * puts the frame length back and fails the test if any script logged an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the example's scenes as a player does: by clicks, touches and keys
public class Game : IDisposable {
	/// <summary>
	/// Catch the URLs opened and the quit calls in place of Program's console output, so tests can
	/// check them.
	/// </summary>
	protected List<string> urls = new List<string>();
	protected int quits;
	
	/// <summary>
	/// Resets the chosen car and the sound to known values, since these statics outlive a scene and
	/// a test. It then builds the menu and runs one frame, so its scripts have started before the
	/// first press.
	/// </summary>
	protected void Start(bool classic) {
		NewMenu.selectedCar = 3;
		NewMenu.soundState = true;
		Engine.openURL = urls.Add;
		Engine.quit = () => quits++;
		Scenes.Start(classic);
		Run("frame");
	}
	
	/// <summary>
	/// Runs after each test. The frame length goes back to 1/60 s because some tests set it to 0.5,
	/// and any script error the engine logged fails the test.
	/// </summary>
	public void Dispose() {
		Time.deltaTime = 1 / 60f;
		Assert.Empty(Engine.errors);
	}
	
	protected static void Run(params string[] commands) {
		foreach(string c in commands)
			Program.Run(c);
	}
	
	// What the last frame drew under that text, texture or style
	protected static Drawn Drawn(string name) {
		// Gives the first match in draw order, or null when nothing matches, so Press on a missing
		// name throws.
		return Engine.drawn.FirstOrDefault(d => d.text == name || (d.texture ? d.texture.name : null) == name || d.style != null && d.style.name == name);
	}
	
	protected static void Press(string name) {
		Rect r = Drawn(name).rect;
		// Clicks the centre of the rect in GUI coordinates, then runs one frame so the button sees
		// the click; a load it starts happens at the end of that frame.
		Run("click " + (r.x + r.width / 2) + " " + (r.y + r.height / 2), "frame");
	}
	
	protected static GameObject Obj(string name) {
		return GameObject.Find(name);
	}
	
	// From the menu's Start, through level 1's box, into its round
	protected void PlayLevel1() {
		Press("Start");
		// The first frame starts the level page. Touch (200, 280) counts from the bottom, so at
		// height 480 it is GUI (200, 200), inside level 1's box at 160,160 80x80. The next frame
		// loads Level1 and the last one starts its scripts.
		Run("frame", "touch 200 280 Began", "frame", "frame");
	}
}

public class MenuTests : Game {
	[Fact]
	public void PicksCarAndColourAndStarts() {
		Start(false);
		// Car index 3 from Start shows car4 at the display spot, while car1 waits at the origin.
		Assert.Equal(new Vector3(-19.20392f, 0, 1.4f), Obj("car4").transform.position);
		Assert.Equal(new Vector3(0, 0, 0), Obj("car1").transform.position);
		Run("frame 60");
		// 60 frames of 1/60 s make one second, in which the display car turns about 20 degrees.
		Assert.InRange(Obj("car1").transform.eulerAngles.y, 19, 21);
		// The display car's front wheels steer as it turns; its back wheels don't
		Assert.True((Obj("wheel_front_left").transform.localRotation * new Vector3(1, 0, 0)).z < -0.01f);
		Assert.Equal(0, (Obj("wheel_back_left").transform.localRotation * new Vector3(1, 0, 0)).z, 3);
		// Six presses of gsU bring car1 to the display spot; gsD from there brings car9, which
		// index 8 then confirms.
		for(int i = 0; i < 6; i++)
			Press("gsU");
		Run("frame");
		Assert.Equal(new Vector3(-19.20392f, 0, 1.4f), Obj("car1").transform.position);
		Press("gsD");
		Press("texRed");
		Run("frame");
		Assert.Equal(new Vector3(-19.20392f, 0, 1.4f), Obj("car9").transform.position);
		Assert.Equal(new Vector3(0, 0, 0), Obj("car1").transform.position);
		Assert.Equal(Color.red, Obj("car9").GetComponent<Renderer>().materials[0].color);
		Press("Start");
		Assert.Equal("LevelChoice", Application.loadedLevelName);
		Assert.Equal(8, NewMenu.selectedCar);
		Assert.Equal(Color.red, NewMenu.sendColor);
		// In the tests below, the value 4 goes with an open box that has no stars.
		Assert.Equal(4, PlayerPrefs.GetInt("HGAMEEEEE1"));
	}
	
	[Fact]
	public void LinksAndEscape() {
		Start(false);
		Press("+More Games");
		Press("Rate");
		// One URL for each press, in press order.
		Assert.Equal(new[] { "http://moregames.example/reklam5.html", "market://details?id=com.example.carparking" }, urls);
		Run("key Escape", "frame");
		// The replaced quit hook only counts calls, so the test goes on after Escape.
		Assert.Equal(1, quits);
	}
	
	[Fact]
	public void ClassicMenu() {
		Start(true);
		Assert.Equal(50, PlayerPrefs.GetInt("HGAMETimeee1"));
		Assert.Equal(80, PlayerPrefs.GetInt("HGAMETimeee100"));
		Press("Rate");
		Assert.Equal("market://details?id=com.example.newcarparking", urls.Single());
		Press("Quit");
		Run("key Escape", "frame");
		Assert.Equal(2, quits);
		Press("Start");
		Assert.Equal("Levels", Application.loadedLevelName);
	}
	
	[Fact]
	public void GameTypesAndLoadingOverlay() {
		Start(true);
		// Raw GUI clicks on the classic menu set the stored game type and open the levels scene.
		Run("click 450 290", "frame");
		Assert.Equal("Levels", Application.loadedLevelName);
		Assert.Equal("Oyun", Engine.prefs["GameType"]);
		// Single searches Engine.objects, which holds inactive objects as well.
		GUITexture overlay = Engine.objects.Single(go => go.name == "LoadingScreen").GetComponent<GUITexture>();
		Assert.True(overlay.enabled);
		// Scenes.Script names each placeholder texture after its field, so the overlay's texture
		// came from a field named texture.
		Assert.Equal("texture", overlay.texture.name);
		Run("frame");
		// The overlay is on in the frame of the load and off one frame later.
		Assert.False(overlay.enabled);
		Press("gsHome");
		Run("frame", "click 450 150", "frame", "frame");
		Assert.Equal("Game", Engine.prefs["GameType"]);
		Assert.False(overlay.enabled);
		Press("gsHome");
		Run("frame", "click 450 430", "frame");
		Assert.Equal("Oyun2s", Engine.prefs["GameType"]);
		// The same object after several loads: the loading screen is kept across scene loads.
		Assert.Equal(overlay.gameObject, Engine.objects.Single(go => go.name == "LoadingScreen"));
	}
}

public class LevelChoiceTests : Game {
	[Fact]
	public void PagesAndLevelBoxes() {
		Start(false);
		Press("Start");
		Run("frame");
		// The banner object, built inactive, is active once the page has run a frame.
		Assert.True(StartApp.StartAppWrapper.bannerUp);
		Assert.True(Obj("banner").activeInHierarchy);
		// Level 1 open and level 2 locked, their boxes on the screen, below the title
		Assert.Equal(new Rect(160, 160, 80, 80), Drawn("_Open").rect);
		Assert.Equal(new Rect(240, 160, 80, 80), Drawn("_Close").rect);
		// This is _TouchScreenVal's label: the level number, a newline, then the time limit in
		// seconds.
		Assert.Equal("1\n70 s", Engine.drawn.First(d => d.kind == "label").text);
		Press("rightStyle");
		// One right press shows page 2 alone. Three presses wrap back to page 1, and left from
		// page 1 goes to page 3.
		Assert.Equal(new[] { "level2" }, new[] { "level1", "level2", "level3" }.Where(n => Obj(n) != null));
		Press("rightStyle");
		Press("rightStyle");
		Assert.NotNull(Obj("level1"));
		Press("leftStyle");
		Assert.Equal(new[] { "level3" }, new[] { "level1", "level2", "level3" }.Where(n => Obj(n) != null));
		Press("leftStyle");
		Press("leftStyle");
		Run("frame");
		// A locked box does nothing
		Run("touch 280 280 Began", "frame", "frame");
		Assert.Equal("LevelChoice", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("CurrentLevel"));
		Run("touch 200 280 Began", "frame");
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentLevel"));
	}
	
	[Fact]
	public void AllPagesStartOnTheFirstVisit() {
		Start(false);
		Press("Start");
		Run("frame");
		// Page i begins at level 18*(i-1)+1, so levels 19 and 37 open pages 2 and 3. Their limits
		// are stored even though those pages are hidden.
		Assert.Equal(90, PlayerPrefs.GetInt("HGAMETimeee19"));
		Assert.Equal(108, PlayerPrefs.GetInt("HGAMETimeee37"));
		// The title and arrows draw over the page
		Assert.True(Engine.drawn.IndexOf(Drawn("gameBackGroundTexture")) < Engine.drawn.IndexOf(Drawn("Choose Level")));
		// The value 4 opens level 18 without the levels before it being finished.
		PlayerPrefs.SetInt("HGAMEEEEE18", 4);
		Run("touch 200 280 Began", "frame", "key Escape", "frame", "frame");
		// GUI (600, 360) is the sixth box of the third row when boxes step 80 from (160, 160); it
		// holds level 18, as the load shows.
		Run("touch 600 120 Began", "frame");
		Assert.Equal("Level18", Application.loadedLevelName);
		// Park sits at (0, 0, 10), and 300 frames make 5 s.
		Run("frame", "move Car 0 0 10", "frame 300");
		Press("gsLevels");
		Run("frame");
		Press("rightStyle");
		Run("frame");
		Assert.Equal(new Rect(160, 160, 80, 80), Drawn("_Open").rect);
		// Finishing level 18 opens level 19, the first box of page 2, with its 90 s limit.
		Assert.Equal("19\n90 s", Engine.drawn.First(d => d.kind == "label").text);
	}
	
	[Fact]
	public void ClassicPagesAndRound() {
		Start(true);
		Press("Start");
		Run("frame");
		// Classic boxes show their state by style name; the button's text is the level number.
		Assert.Equal("gsOpen", Drawn("1").style.name);
		Press("gsReklam");
		Assert.Equal("http://studio.example/reklam5.html", urls.Single());
		Press("gsLvl2");
		Run("frame");
		Assert.Null(Obj("level1"));
		Assert.Equal(35, Drawn("gsLocked").rect.x);
		Press("gsLvl1");
		Run("frame");
		Press("1");
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentLevel"));
		// Menu's limit for level 1
		Run("frame");
		Assert.Equal("50", Drawn("gsTime").text);
		// Parking for 5 s of frames completes the round.
		Run("move Car 0 0 10", "frame 300");
		Assert.True(GameControl.IsComplete);
		Press("gsLevels");
		Run("frame");
		// Level 1 now has three stars and level 2 is open.
		Assert.Equal("gs3Star", Drawn("1").style.name);
		Assert.Equal("gsOpen", Drawn("2").style.name);
		Press("gsHome");
		Assert.Equal("Menu", Application.loadedLevelName);
		Run("frame");
		Press("Start");
		Assert.Equal("Levels", Application.loadedLevelName);
		Run("key Escape", "frame", "frame");
		Assert.Equal("Menu", Application.loadedLevelName);
	}
}

public class RoundTests : Game {
	[Fact]
	public void ChosenCarStartsTheLevel() {
		Start(false);
		Press("gsU");
		Press("texGreen");
		PlayLevel1();
		GameObject car = Obj("Car");
		Assert.Same(car, Engine.objects.Single(go => go.activeInHierarchy && go.GetComponent<CarControl>() != null));
		Assert.Null(Obj("car5"));
		// The chosen car starts at StartPosition, (0, 0, -10), in its chosen colour, and the other
		// cars are gone.
		Assert.Equal(new Vector3(0, 0, -10), car.transform.position);
		Assert.Equal(Color.green, car.GetComponent<Renderer>().materials[0].color);
	}
	
	[Fact]
	public void ParkedInTimeEarnsStarsAndNextLevel() {
		Start(false);
		PlayLevel1();
		int ads = StartApp.StartAppWrapper.adsShown;
		Assert.Equal("70", Drawn("gsTime").text);
		Run("move Car 0 0 10", "frame 120");
		// Two seconds on the spot are not yet enough to end the round.
		Assert.False(GameControl.EndGameState);
		Run("frame 150");
		Assert.True(GameControl.IsComplete);
		Assert.Equal(3, PlayerPrefs.GetInt("HGAMEEEEE1"));
		// Level 1 gets three stars and level 2 is opened with the value 4.
		Assert.Equal(4, PlayerPrefs.GetInt("HGAMEEEEE2"));
		Assert.NotNull(Drawn("gsStar3"));
		Press("gsNext");
		Assert.Equal("Level2", Application.loadedLevelName);
		Assert.Equal(2, PlayerPrefs.GetInt("CurrentLevel"));
		// Time out fails, the car stopped on the spot after it too; Restart plays the level again
		Time.deltaTime = 0.5f;
		Run("frame 160", "move Car 0 0 10", "frame");
		Assert.True(GameControl.EndGameState);
		Assert.False(GameControl.IsComplete);
		Assert.NotNull(Drawn(" Try Again "));
		Assert.Equal(4, PlayerPrefs.GetInt("HGAMEEEEE2"));
		// The failed round showed exactly one ad.
		Assert.Equal(1, StartApp.StartAppWrapper.adsShown - ads);
		Press("gsRestart");
		Assert.Equal("Level2", Application.loadedLevelName);
		Run("frame");
		Assert.False(GameControl.EndGameState);
		Run("key Escape", "frame");
		Assert.Equal("LevelChoice", Application.loadedLevelName);
		// The stars show on the level page
		Run("frame");
		Assert.Equal(new Rect(160, 160, 80, 80), Drawn("_Star3").rect);
		Assert.Equal(new Rect(240, 160, 80, 80), Drawn("_Open").rect);
		// A slower replay keeps the three stars
		Run("touch 200 280 Began", "frame", "frame 60", "move Car 0 0 10", "frame");
		Assert.NotNull(Drawn("gsStar2"));
		// The stored best stays 3, even though this round earned two stars.
		Assert.Equal(3, PlayerPrefs.GetInt("HGAMEEEEE1"));
	}
	
	[Theory]
	[InlineData(30, "gsStar2", 2)]
	[InlineData(60, "gsStar1", 1)]
	public void FewerStarsWithLessTimeLeft(int seconds, string star, int stars) {
		Start(false);
		PlayLevel1();
		Time.deltaTime = 0.5f;
		Run("frame " + seconds * 2, "move Car 0 0 10", "frame");
		Assert.Equal(stars, PlayerPrefs.GetInt("HGAMEEEEE1"));
		Assert.NotNull(Drawn(star));
		Press("gsHome");
		Assert.Equal("NewMenu", Application.loadedLevelName);
	}
}

public class DriveTests : Game {
	static WheelCollider Wheel(string name) {
		return Obj(name).GetComponent<WheelCollider>();
	}
	
	[Fact]
	public void PedalsToggleAndSteeringWheel() {
		Start(false);
		PlayLevel1();
		// No input holds the car
		Assert.Equal(35, Wheel("WheelRL").brakeTorque);
		// Touch (755, 50) is GUI (755, 430), at the bottom right; it drives both the rear and the
		// front wheels.
		Run("touch 755 50 Began", "frame");
		Assert.Equal(20, Wheel("WheelRR").motorTorque);
		Assert.Equal(20, Wheel("WheelFL").motorTorque);
		Assert.Equal("pGasTexture", Engine.drawn[0].texture.name);
		// The finger is lifted and a touch at GUI (755, 230) switches to reverse, so gas then
		// gives -20.
		Run("touch 755 50 Ended", "touch 755 250 Began", "frame", "touch 755 50 Began", "frame");
		Assert.Equal(-20, Wheel("WheelRL").motorTorque);
		// Braking at GUI (650, 430) sets a brake torque of 100 and turns the lamps up to 8.
		Run("touch 650 50 Began", "frame");
		Assert.Equal(100, Wheel("WheelRL").brakeTorque);
		Assert.Equal(8, Obj("Lamb1").GetComponent<Light>().intensity);
		Obj("Car").GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 10);
		Run("touch 650 50 Ended", "frame");
		Assert.Equal(0, Obj("Lamb2").GetComponent<Light>().intensity);
		Assert.Equal(0.87f, Obj("Car").GetComponent<AudioSource>().pitch, 3);
		// The wheel turned anticlockwise steers left, a quarter turn at a time, up to its limit
		Run("touch 150 85 Began", "frame");
		foreach(string at in new[] { "85 150", "20 85", "85 20", "150 85", "85 150" }) {
			// A Stationary frame keeps the finger held, so the wheel does not turn back between
			// moves.
			Run("touch " + at + " Moved", "frame", "touch " + at + " Stationary", "frame");
			Assert.True(Wheel("WheelFR").steerAngle < 0);
		}
		Assert.Equal(-30, Wheel("WheelFL").steerAngle);
		// The texture is drawn turned by -360, because GUI rotation is clockwise.
		Assert.Equal(-360, Drawn("wheelTexture").angle);
		Run("frame 60");
		// Returning at 400 degrees a second, the wheel needs 0.9 s to go back from 360, within
		// these 60 frames.
		Assert.Equal(0, Wheel("WheelFL").steerAngle);
		// Pedals stop once the round ends
		Run("hit Barriar", "touch 755 50 Began", "frame");
		Assert.Equal(0, Wheel("WheelRL").motorTorque);
		Assert.Equal(60, Wheel("WheelRL").brakeTorque);
	}
	
	[Fact]
	public void CrashFailsTheRound() {
		Start(false);
		PlayLevel1();
		// Hitting the parking spot is not a crash.
		Run("hit Park", "frame");
		Assert.False(GameControl.EndGameState);
		Assert.False(Obj("CrashSound").GetComponent<AudioSource>().isPlaying);
		Run("hit Barriar", "frame");
		Assert.True(GameControl.EndGameState);
		Assert.False(GameControl.IsComplete);
		Assert.True(Obj("CrashSound").GetComponent<AudioSource>().isPlaying);
		Assert.NotNull(Drawn(" Try Again "));
	}
}

public class CameraTests : Game {
	[Fact]
	public void FollowFlipAndSound() {
		Start(false);
		PlayLevel1();
		Run("frame 300");
		Transform camera = Obj("Camera").transform, car = Obj("Car").transform;
		Assert.InRange(camera.position.z, car.position.z - 7, car.position.z - 6);
		Assert.InRange(camera.position.y, car.position.y + 3, car.position.y + 3.4f);
		Vector3 look = Obj("CameraFollow").transform.position - camera.position;
		// The camera's forward axis, scaled to the distance, lands within 0.01 of the CameraFollow
		// point, so the camera looks straight at it.
		Assert.InRange((camera.rotation * Vector3.forward * look.magnitude - look).magnitude, 0, 0.01f);
		Press("gsCamera");
		Run("frame");
		// gsCamera moves the camera in front of the car.
		Assert.InRange(camera.position.z, car.position.z + 6, car.position.z + 7);
		Press("gsCamera");
		Run("frame 600");
		Assert.InRange(camera.position.z, car.position.z - 7, car.position.z - 6);
		// The orbiting camera circles at the car's height
		Transform orbit = Obj("OrbitCamera").transform;
		Assert.InRange(orbit.position.y, car.position.y + 3.3f, car.position.y + 3.4f);
		float y = orbit.eulerAngles.y;
		Run("frame 30");
		// DeltaAngle handles the wrap past 360; 30 frames (0.5 s) show a 20 degree turn.
		Assert.Equal(20, Mathf.DeltaAngle(y, orbit.eulerAngles.y), 1);
		// Muted sound stays muted in the next scene
		Press("gsSound");
		Assert.False(car.GetComponent<AudioSource>().enabled);
		Assert.False(Obj("CrashSound").GetComponent<AudioSource>().enabled);
		Run("hit Barriar", "frame");
		Press("gsRestart");
		Run("frame");
		// Sound stays muted after the restart reloads the level.
		Assert.False(Obj("Car").GetComponent<AudioSource>().enabled);
		Press("gsSound");
		Assert.True(Obj("Car").GetComponent<AudioSource>().enabled);
	}
	
	[Fact]
	public void CarPaintAndTurningObstacle() {
		Start(false);
		PlayLevel1();
		float x = Obj("Barriar").transform.eulerAngles.x;
		Run("frame 30");
		Assert.Equal(Color.blue, Obj("ParkedCar").GetComponent<Renderer>().materials[0].color);
		// The barrier turns about its x axis, by about 33.75 degrees in 0.5 s of frames.
		Assert.InRange(Obj("Barriar").transform.eulerAngles.x - x, 33.7f, 33.8f);
	}
}
