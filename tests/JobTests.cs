// One test a job of ../shared/JOBS.md, each through the scripts as the example start joins them.
// The engine's stand-in is static, like the engine, so all tests stand in this one class and run
// one at a time.
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests share the engine's static state, and xUnit builds a new instance for each test, so this
/// constructor resets that state and every test starts at time zero with an empty log.
/// </summary>
public class JobTests
{
	readonly FadeInOut fade;

	public JobTests ()
	{
		// Reset clears the objects, coroutines, log, frame count and loaded level, but not
		// PlayerPrefs, the clip lengths or the fade direction, which are static too; clearing the
		// last two here keeps one test's values out of the next.
		Engine.Reset();
		Example.lengths.Clear();
		FadeInOut.fadeDir = 0;
		// The fade object is added first, so each frame its Update runs before the script under
		// test.
		fade = (FadeInOut) Example.Place("FadeInOut", new GameObject("Fade"));
	}

	/// <summary>
	/// Place also fills the script's public Unity object fields. The one frame that follows is
	/// frame 0, at time 0 with deltaTime 0, so anything logged by Start is stamped 0.00.
	/// </summary>
	static T Start<T> () where T : MonoBehaviour
	{
		var script = (T) Example.Place(typeof(T).Name, new GameObject(typeof(T).Name));
		Engine.Frame();
		return script;
	}

	/// <summary>
	/// Each line must equal a whole log entry, but their order is not checked.
	/// </summary>
	static void Saw (params string[] lines)
	{
		foreach (var line in lines)
			Assert.Contains(line, Engine.log);
	}

	/// <summary>
	/// Fails if any log line, at any time, contains the name, whatever the event.
	/// </summary>
	static void NotYet (string name) => Assert.DoesNotContain(Engine.log, line => line.Contains(name));

	[Fact]
	public void DoorClosesBehindThePlayerAndTheMessageShowsFourSecondsLater ()
	{
		var door = Start<DoorOpenClose>();
		door.DoorCloseS();
		Saw("0.00 Sound plays SaundClose at volume 0.8", "0.00 DoorClose hidden", "0.00 DoorCloseD shown", "0.00 TeleporLevel destroyed");
		// Run stops at the last frame not past the end time, and frames are 1/64 s apart. 3.9 s
		// ends at frame 249 (3.89 s), and 0.2 s more reaches frame 262, so frame 256, at exactly
		// 4.00 s, is covered.
		Engine.Run(3.9f);
		NotYet("Soobshenie");
		Engine.Run(0.2f);
		Saw("4.00 Soobshenie shown", "4.00 BlocnotRUS shown", "4.00 BlocnotENG shown");
	}

	[Fact]
	public void DoorMessageNeverShowsWhenTheDoorIsHiddenOrDestroyedFirst ()
	{
		// The same run is ended once by hiding the door and once by destroying it. Both paths call
		// Engine.Stop, which drops that object's coroutines.
		foreach (var end in new Action<GameObject>[] { go => go.SetActive(false), UnityEngine.Object.Destroy }) {
			var door = Start<DoorOpenClose>();
			door.DoorCloseS();
			Engine.Run(3.9f);
			end(door.gameObject);
			Engine.Run(5);
			NotYet("Soobshenie");
			// Clearing here lets the second pass start from zero again. It also drops the
			// constructor's fade object, which this test never reads.
			Engine.Reset();
		}
	}

	[Fact]
	public void DoorOpensOnTheLevelsEndAndTheLevelIsWon ()
	{
		Start<DoorOpenClose>().DoorOpen();
		Saw("0.00 Sound plays SaundOpen at volume 1", "0.00 LevelWin shown");
		Engine.Run(1.9f);
		Assert.Null(Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("Load2", Application.loadedLevelName);
	}

	[Fact]
	public void SecondDoorSoundPlays ()
	{
		Start<DoorOpenClose>().DoorCloseS2();
		Saw("0.00 Sound plays SaundClose2 at volume 0.8");
	}

	[Fact]
	public void LevelWonFadesToBlackThenLoadsTheNextLevel ()
	{
		Start<LevelWin>();
		Saw("0.00 AI hidden");
		Engine.Run(1);
		// The tolerance allows for the float error that builds up over the 1/64 s steps.
		Assert.Equal(0.5f, fade.alpha, 0.001f);
		Engine.Run(0.9f);
		Assert.Null(Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal(1, fade.alpha);
		Saw("2.00 Player destroyed", "2.00 PlayerNGUI destroyed", "2.00 Application loaded level Load2");
	}

	[Fact]
	public void FinalCutsceneSwapsTheCamerasWhileTheScreenIsDark ()
	{
		Start<FinalLevelSC>();
		Saw("0.00 Friz shown");
		Engine.Run(0.5f);
		Saw("0.50 PlayerCamera1 Camera off", "0.50 PlayerCamera2 Camera off", "0.50 Pause hidden", "0.50 CameraNG hidden", "0.50 CameraKlip shown", "0.50 Sound plays touchSound at volume 1");
		Engine.Run(13);
		Assert.Equal(0, fade.alpha);
		Engine.Run(1);
		Assert.Equal(0.4f, fade.alpha, 0.001f);
		Saw("14.50 ElisStolb hidden", "14.50 Pause shown", "14.50 CameraNG shown", "14.50 PlayerCamera1 Camera on", "14.50 PlayerCamera2 Camera on", "14.50 CameraKlip hidden");
		Engine.Run(1);
		Saw("15.50 AIPachka shown", "15.50 AntiFriz shown", "15.50 AI shown");
		Engine.Run(1);
		Assert.Equal(0.3f, fade.alpha, 0.001f);
	}

	[Fact]
	public void LevelPrefsOverwriteEarlierValues ()
	{
		PlayerPrefs.SetInt("Level", 5);
		PlayerPrefs.SetInt("ZapR1", 1);
		PlayerPrefs.SetInt("ZapR2", 1);
		Start<PrefLevel>();
		Assert.Equal(new[] { 2, 0, 0 }, new[] { PlayerPrefs.GetInt("Level"), PlayerPrefs.GetInt("ZapR1"), PlayerPrefs.GetInt("ZapR2") });
	}

	[Fact]
	public void QuestPickupShowsTheKeyAndRecordsThenTheNote ()
	{
		Start<QestTrup>().Picap();
		Saw("0.00 Sound plays touchSound at volume 1", "0.00 PicapSwich destroyed", "0.00 Key shown", "0.00 ZapisRU shown", "0.00 ZapisENG shown",
			"0.00 RasRU shown", "0.00 RasENG shown", "0.00 TrigerOBJ shown", "0.00 DoorClosr hidden");
		Engine.Run(1.9f);
		NotYet("Zametka");
		Engine.Run(0.2f);
		Saw("2.00 Zametka shown");
	}

	[Fact]
	public void WindowsBreakInTurnThenTheirBreakerGoes ()
	{
		var breaker = Start<StekloB>();
		Engine.Run(8);
		var times = new[] { "0.00", "0.50", "1.00", "1.50", "2.00", "2.50", "3.50", "4.00", "4.50", "5.00", "6.00", "6.50" };
		for (var i = 0; i < times.Length; i++) {
			Saw($"{times[i]} Okno{i + 1} shown");
			Assert.True(((GameObject) typeof(StekloB).GetField("Okno" + (i + 1)).GetValue(breaker)).activeSelf);
		}
		Saw("6.50 StekloB destroyed");
	}

	[Fact]
	public void CameraRunShowsEachCameraInTurn ()
	{
		var run = Start<Test>();
		Engine.Run(10);
		// Comparing the whole log checks the order too, and that nothing else was logged.
		Assert.Equal(new[] { "0.00 Camera1 shown", "5.00 Camera1 hidden", "5.00 Camera2 shown", "8.00 Camera2 hidden", "8.00 Camera3 shown" }, Engine.log);
		Assert.True(run.Camera3.activeSelf);
	}

	[Fact]
	public void GateOpens ()
	{
		Start<VorotaOpen>().TouchPl();
		Assert.Equal(new[] { "0.00 TouchOBJ hidden", "0.00 Vorota plays VorAnim", "0.00 Sound plays SaundOpen at volume 0.6" }, Engine.log);
	}

	[Fact]
	public void RavensIdleEachForItsClipsLength ()
	{
		// The lengths must be set before Start, because Place reads them as it creates the clips;
		// a clip not listed lasts 2 s.
		Example.lengths["WorAnimIdle"] = 1;
		Example.lengths["WorAnimIdle2"] = 1.5f;
		Start<Woron>();
		Engine.Run(5);
		Assert.Equal(new[] { "0.00 kz plays WorAnimIdle", "0.00 Woron2 plays WorAnimIdle2", "1.00 kz plays WorAnimIdle2", "1.50 Woron2 plays WorAnimIdle",
			"2.50 kz plays WorAnimIdle", "3.50 kz plays WorAnimIdle2", "4.69 Woron2 plays WorAnimIdle2", "5.00 kz plays WorAnimIdle" }, Engine.log);
	}

	[Fact]
	public void RavensFlyOffThenGo ()
	{
		Example.lengths["WorAnimWzlet"] = 1.5f;
		Example.lengths["RUTAnim"] = 3;
		Example.lengths["RUTAnim2"] = 4;
		Start<WoronOff>();
		Engine.Run(10);
		Assert.Equal(new[] { "0.00 Woron plays WorAnimWzlet", "0.00 Woron2 plays WorAnimWzlet", "1.50 Woron plays WorAnimFliy", "1.50 Woron2 plays WorAnimFliy",
			"1.50 WoronRUT plays RUTAnim", "1.50 WoronRUT2 plays RUTAnim2", "4.50 WoronRUT destroyed", "4.50 WoronRUT2 destroyed", "4.50 WoronOff destroyed" }, Engine.log);
	}

	[Fact]
	public void RavenCallsUntilItIsDestroyed ()
	{
		Example.lengths["WorAnimIdle"] = 1;
		var raven = Start<WoronZad>();
		Engine.Run(6);
		// Destroy removes the object and its coroutines, so no line from the raven may follow the
		// 6.00 destroyed line during the next 10 s.
		UnityEngine.Object.Destroy(raven.gameObject);
		Engine.Run(10);
		Assert.Equal(new[] { "0.00 Woron plays WorAnimIdle2", "2.00 Woron plays WorAnimIdle", "3.00 Sound plays SaundOpen at volume 0.6",
			"5.19 Woron plays WorAnimIdle2", "6.00 WoronZad destroyed" }, Engine.log);
	}
}
