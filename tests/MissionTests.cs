/*
 * Plays each mission level through scripted waits, kills, map pickups and clicks, and checks its
 * win, lose, pause, restart and points flows against scene objects, PlayerPrefs keys and the
 * engine log. Setup checks how a level starts and Won checks how it ends. A test that ends in Won
 * sets the mission's timer to 1 just before the last condition, so Won's delays count from that
 * moment.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests : Play
{
	/// <summary>The level's notice, zombie group and player position once it has started.</summary>
	static void Setup(string scene, int level, string zombies)
	{
		Level(scene, level);
		Do("wait 0.1");
		Assert.Contains($"kill {zombies} zombies", Text("zombienotice"));
		// Only the level's own group is on: level 1 turns on zombies[0] and leaves zombies[1] off,
		// while level 4 turns on zombies[3] and wraps, as 4 % 4 is 0, to check that zombies[0] is
		// off.
		Assert.True(Active($"zombies[{level - 1}]"));
		Assert.False(Active($"zombies[{level % 4}]"));
		Assert.Equal(Obj($"playerposition[{level - 1}]").transform.position, Obj("player").transform.position);
	}

	/// <summary>The win, once its last condition is met with 1 s left: key, panel, completion ads and no
	/// lose panel, then nextt.</summary>
	static void Won(string mission, string key, float frozen)
	{
		// The key is already written at 0.9 s while the panel and controls are still off; the
		// panel shows by 1.1 s, and the completion ad only after a further 1.6 s.
		Do("wait 0.9");
		Assert.False(Active("winpanel"));
		Assert.False(Active("gameControls"));
		Assert.Equal(1, Pref(key));
		Do("wait 0.2");
		Assert.True(Active("winpanel"));
		Assert.False(Logged("ad: ShowUnityAdmobStartApppplovin"));
		Do("wait 1.6");
		Assert.True(Logged("ad: ShowUnityAdmobStartApppplovin"));
		// Every caller expects the time scale to be 0 once the win has shown.
		Assert.Equal(frozen, Time.timeScale);
		Assert.False(Active("losepanel"));
		Do($"click {mission}.nextt");
		Assert.Equal("mymainmenu", Scene);
	}

	[Fact]
	public void Mission1MapBringsZom9AndTheKillsWin()
	{
		Setup("Level1", 1, "5");
		// Level1 has no paper1 object at all, so Obj returns null rather than an inactive object.
		Assert.Null(Obj("paper1"));
		Assert.True(Active("messsage"));
		Do("wait 3");
		Assert.False(Active("messsage"));
		Do("enter paper", "wait 0.02");
		Assert.True(Active("zom9"));
		Do("enter attackzone");
		// These kills alone leave levelComplete1 at 0; zom9, which the map brings in, is the kill
		// that finishes the mission.
		Kill("zom1", "zom2", "zom5");
		Do("wait 0.5");
		Assert.Equal(0, Pref("levelComplete1"));
		Get<mission1>().timer = 1;
		Kill("zom9");
		Won("mission1", "levelComplete1", 0);
	}

	[Fact]
	public void Mission2NoticeDoorsTwoMapsAndWin()
	{
		Setup("Level2", 2, "12");
		Do("wait 1.9");
		Assert.True(Active("backgorundtext"));
		Assert.True(Active("messsage"));
		Do("wait 2");
		Assert.False(Active("messsage"));
		Do("enter paper", "wait 0.02");
		Assert.True(Active("zom8"));
		Assert.True(Active("door1"));
		// Killing zom8 opens both doors within 0.02 s, but the eight later kills still leave mode2
		// at 0 until paper1 brings in zom11.
		Kill("zom8");
		Do("wait 0.02");
		Assert.False(Active("door1"));
		Assert.False(Active("door2"));
		Kill("zom1", "zom2", "zom3", "zom4", "zom5", "zom7", "zom10", "zom12");
		Do("wait 0.5");
		Assert.Equal(0, Pref("mode2"));
		Do("enter paper1", "wait 0.02");
		Assert.True(Active("zom11"));
		Get<mission2>().timer = 1;
		Kill("zom11");
		Won("mission2", "mode2", 0);
	}

	[Fact]
	public void Mission2DoorsOpenAgainOnASecondPlay()
	{
		Level("Level2", 2);
		// Restart brings door1 back, and a second kill of zom8 must open the doors again, so their
		// state cannot carry over from the first play.
		Do("wait 0.1", "enter paper", "wait 0.02", "kill zom8", "wait 0.02", "click mission2.restartt", "wait 0.1");
		Assert.True(Active("door1"));
		Do("enter paper", "wait 0.02", "kill zom8", "wait 0.02");
		Assert.False(Active("door1"));
		Assert.False(Active("door2"));
	}

	[Fact]
	public void Mission3SecondWaveAndWin()
	{
		Setup("Level3", 3, "13");
		Assert.False(Active("messsage"));
		// Three kills are not enough; the fourth, zom4, starts wave2, and its log line appears
		// exactly once.
		Kill("zom1", "zom2", "zom3");
		Do("wait 0.02");
		Assert.False(Active("wave2"));
		Kill("zom4");
		Do("wait 0.02");
		Assert.True(Active("wave2"));
		Assert.Single(Engine.Log, "i am in the wave2");
		Do("enter paper");
		Get<mission3>().timer = 1;
		Kill("zom16", "zom17");
		Won("mission3", "mission3lock3", 0);
	}

	[Fact]
	public void Mission4WavesAndWin()
	{
		Setup("Level4", 4, "14");
		Assert.True(Active("messsage"));
		// Five kills bring wave2 but not wave3; zom10w from the second wave brings the third.
		Kill("zom1", "zom2", "zom3", "zom4", "zom5");
		Do("wait 0.02");
		Assert.True(Active("wave2"));
		Assert.False(Active("wave3"));
		Kill("zom10w");
		Do("wait 0.02");
		Assert.True(Active("wave3"));
		Do("enter paper");
		Get<mission4>().timer = 1;
		Kill("zom11", "zom16", "zom17");
		Won("mission4", "mission4lock4", 0);
	}

	[Fact]
	public void Mission5SevenZombiesAndMapWin()
	{
		// Level5 runs with level 1, so Setup checks zombies[0] and playerposition[0].
		Setup("Level5", 1, "11");
		Do("enter paper");
		Kill("zom11", "zom12", "zom13", "zom14", "zom15", "zom16");
		Do("wait 0.5");
		Assert.True(Active("gameControls"));
		Get<mission5>().timer = 1;
		Kill("zom17");
		Won("mission5", "mission5lock1", 0);
	}

	[Fact]
	public void Mission6SevenZombiesAndMapWin()
	{
		Setup("Level6", 2, "12");
		Kill("zom11", "zom12", "zom13", "zom14", "zom15", "zom16", "zom17");
		Do("wait 0.5");
		Assert.True(Active("gameControls"));
		Get<mission6>().timer = 1;
		// Here the map pickup, entered after all seven kills, is the last condition.
		Do("enter paper");
		Won("mission6", "mission6lock2", 0);
	}

	[Fact]
	public void Mission7WavesByMapsPaper4WinAndRestart()
	{
		// Level7 is loaded with no level set, and its waves come from the three maps in order.
		Load("Level7");
		Do("wait 0.02");
		Assert.False(Active("wave1"));
		Assert.Contains("Points :0", Engine.Labels);
		Do("enter paper1", "wait 0.02");
		Assert.True(Active("wave1"));
		Assert.False(Active("wave2"));
		Do("enter paper2", "wait 0.02");
		Assert.True(Active("wave2"));
		Do("enter paper3", "wait 0.02");
		Assert.True(Active("wave3"));
		Kill("zom11", "zom12", "zom13", "zom14", "zom15", "zom16");
		Do("wait 0.02");
		// paper4 appears only after all seven wave3 zombies are dead, and entering it shows the
		// win panel at once, without Won's 1.1 s delay.
		Assert.False(Active("paper4"));
		Kill("zom17");
		Do("wait 0.02");
		Assert.True(Active("paper4"));
		Assert.False(Active("winpanel"));
		Do("enter paper4", "wait 0.02");
		Assert.True(Active("winpanel"));
		Do("click mission7.paused", "click mission7.restart", "wait 0.02");
		Assert.False(Active("winpanel"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TheCountdownEndsInTheLosePanel()
	{
		Level("Level1", 1);
		Do("wait 0.02");
		Get<mission1>().timer = 1;
		// With the timer at 1, the lose panel is still off at 1.1 s and on by 1.9 s; it turns
		// gameplay off and freezes time.
		Do("wait 1.1");
		Assert.False(Active("losepanel"));
		Do("wait 0.8");
		Assert.True(Active("losepanel"));
		Assert.False(Active("gameplay"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(Logged("ad: ShowUnityAdmobStartAppheyzapapplovin"));
	}

	[Fact]
	public void SurvivalSpawnsUntilThePlayerDies()
	{
		// Level3 with level 5 is survival: no map, and after 3.1 s one enemy on one of the six
		// spawn points and one health pack.
		Level("Level3", 5);
		Do("wait 3.1");
		Assert.False(Active("paper"));
		Assert.Equal(1, Count("enemy(Clone)"));
		Assert.Equal(1, Count("healthpack(Clone)"));
		var enemy = Obj("enemy(Clone)").transform.position;
		Assert.Contains(Enumerable.Range(0, 6), i => Obj($"spawnPoints[{i}]").transform.position.Equals(enemy));
		// Once health hits 0 and the lose panel shows, spawning stops, and the counts stay at one
		// for six more seconds.
		Do("hp 0", "wait 3");
		Assert.True(Active("losepanel"));
		Assert.Equal(1, Count("enemy(Clone)"));
		Do("wait 6");
		Assert.Equal(1, Count("enemy(Clone)"));
		Assert.Equal(1, Count("healthpack(Clone)"));
	}

	[Fact]
	public void PauseFreezesTheCountdownAndResumeRestartsIt()
	{
		Level("Level2", 1);
		Do("wait 1", "click mission2.paused");
		Assert.True(Active("pausepanel"));
		// While paused the timer holds its value; after resume, one second takes about one off it,
		// within 0.05.
		float timer = Get<mission2>().timer;
		Do("wait 2");
		Assert.DoesNotContain(":0", Engine.Labels);
		Assert.Equal(timer, Get<mission2>().timer);
		Do("click mission2.resumed", "wait 1");
		Assert.False(Active("pausepanel"));
		Assert.True(Active("gameControls"));
		Assert.Equal(timer - 1, Get<mission2>().timer, 0.05f);
	}

	[Fact]
	public void HomeAndNexttAddTheRunsPointsToTheTotal()
	{
		Level("Level4", 1);
		// Each exit adds the run's points to totalpoints: home from Level4 gives 1000 + 250 = 1250
		// and goes to splash, then nextt from Level6 gives 1250 + 100 = 1350.
		Do("wait 0.02", "pref totalpoints 1000", "pref points 250", "click mission4.home");
		Assert.Equal("splash", Scene);
		Assert.Equal(1250, Pref("totalpoints"));
		Level("Level6", 1);
		Do("wait 0.02", "pref points 100", "click mission6.nextt");
		Assert.Equal("mymainmenu", Scene);
		Assert.Equal(1350, Pref("totalpoints"));
	}

	[Fact]
	public void RestartReloadsTheLevel()
	{
		Level("Level5", 1);
		Do("wait 1", "enter paper", "click mission5.paused");
		var old = Get<mission5>();
		// Restart makes a new mission5 and logs a second load of Level5. It also restores time
		// scale 1, resets the paper count and shows the map again.
		Do("click mission5.restart", "wait 0.02");
		Assert.NotSame(old, Get<mission5>());
		Assert.Equal(2, Engine.Log.Count(l => l == "scene: Level5"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, Pref("paper"));
		Assert.True(Active("paper"));
	}
}
