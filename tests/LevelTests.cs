/*
 * Checks that levels start, unlock and time out as expected, each test on a fresh engine via Run.
 * Each test builds objects by command, advances time with run, and then reads object activity, GUI
 * text, audio volume, prefs and the printed log. More keeps the same engine, so several steps can
 * be checked in order.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

// Jobs 4 to 6: level start, level unlock and the level timers.
public class LevelTests
{
	/// <summary>
	/// One timer script per level, in level order. Index i starts at 199 + 50·i seconds, so
	/// RemainingTime starts at 199, R2 at 249 and R15 at 899.
	/// </summary>
	static readonly string[] Timers = { "RemainingTime", "R2", "R3", "R4", "R5", "R6", "R7", "R8", "R9", "R10", "R11", "R12", "R13", "R14", "R15" };

	[Fact]
	public void Level_start_shows_only_the_chosen_level_and_the_environment()
	{
		Run("pref Level 3; new Levels LevelsSelectionCode; active Levels.Environment false");
		AudioListener.volume = 0;
		More("run 0.02");
		for (int i = 1; i <= 15; i++)
			Assert.Equal(i == 3, Active("Levels.Lev" + i));
		Assert.True(Active("Levels.Environment"));
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void Scene_set_up_shows_and_hides_its_objects()
	{
		Run("new Plane falseRCC");
		Assert.False(Active("Plane.aeroplane"));
		More("new Setup t1; active Setup.t11 false; active Setup.t12 false; new First f1; run 0.02");
		Assert.True(Active("Setup.t11"));
		Assert.True(Active("Setup.t12"));
		for (int i = 1; i <= 19; i++)
			Assert.False(Active("Setup.f" + i));
		Assert.False(Active("First.f1s"));
	}

	[Fact]
	public void Finish_triggers_unlock_the_next_level_for_the_player_only()
	{
		var scripts = new[] { "Playpref1", "playpref2", "playpref3", "playpref4", "playpref5", "playpref6", "Playpref7",
			"PlayPref8", "PlayPref9", "Playpref10", "playpref11", "playpref12", "Playpref13", "playpref14" };
		for (int n = 1; n <= 14; n++)
		{
			// The untagged collider enters first and must leave the prefs empty. Only the
			// Player-tagged car unlocks level n + 1; for example, playpref3 writes Level4 = 1 and
			// no other key.
			Run("new Other BoxCollider; new Car BoxCollider; tag Car Player; new Finish " + scripts[n - 1] + " BoxCollider; enter Finish Other");
			Assert.Empty(StandIn.Prefs);
			More("enter Finish Car");
			Assert.Equal(new[] { "Level" + (n + 1) }, StandIn.Prefs.Keys);
			Assert.Equal(1, PlayerPrefs.GetInt("Level" + (n + 1)));
		}
	}

	[Fact]
	public void Each_level_timer_counts_down_from_its_own_time()
	{
		for (int i = 0; i < Timers.Length; i++)
		{
			Run("new Timer " + Timers[i] + " GUIText; run 0.02");
			Assert.Equal("Time Left:" + (199 + 50 * i), Get<GUIText>("Timer").text);
			Assert.Equal(51, Get<GUIText>("Timer").fontSize);
		}
	}

	[Fact]
	public void Timer_at_0_shows_one_ad_mutes_and_Yes_restarts_the_level()
	{
		// R2 starts at 249, so after 1 s the text begins with 24. The later 249.5 s takes the
		// total to 250.5, past zero, which must print one interstitial line, mute, hide the sound
		// object and draw the background box.
		var log = Run("scene Level2; new Timer R2 GUIText; set Timer.BackGroundR 300 200 600 400; set Timer.Yes 400 400 100 100; run 1");
		Assert.StartsWith("Time Left:24", Get<GUIText>("Timer").text);
		Assert.Equal(1f, AudioListener.volume);
		log = More("run 249.5");
		Assert.Equal(1, Count(log, "ad: Heyzap interstitial"));
		Assert.DoesNotContain("ad: Unity Ads", log);
		Assert.Equal(0f, AudioListener.volume);
		Assert.False(Active("Timer.sound"));
		Assert.Contains("box (300, 200, 600, 400)", StandIn.Drawn);
		log = More("click 450 450; run 0.02");
		Assert.Equal(1, PlayerPrefs.GetInt("Restart"));
		Assert.Contains("load level Level2", log);
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void Timer_No_loads_Loading()
	{
		var log = Run("new Timer RemainingTime GUIText; set Timer.No 400 400 100 100; run 200.1; click 450 450; run 0.02");
		Assert.Equal(1, Count(log, "ad: Heyzap interstitial"));
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal(0, PlayerPrefs.GetInt("Restart"));
	}

	[Fact]
	public void Timer_buttons_keep_the_sound_on_through_the_frame_s_later_GUI_pass()
	{
		foreach (var timer in Timers)
			foreach (var button in new[] { "Yes", "No" })
			{
				Run("scene Level; new Timer " + timer + " GUIText; set Timer." + button + " 400 400 100 100");
				// At time scale 100 the 10 s run covers 1000 s of game time, which is past the
				// longest timer (899 s for R15), so every timer reaches its dialog.
				Time.timeScale = 100;
				More("run 10");
				Assert.Equal(0f, AudioListener.volume);
				LaterGUIPass("Timer");
				More("click 450 450; run 0.02");
				Assert.Equal(1f, AudioListener.volume);
			}
	}

	[Fact]
	public void Timer_text_is_not_written_in_the_Loading_level()
	{
		Run("scene Loading; new Timer R5 GUIText; run 1");
		Assert.Equal("", Get<GUIText>("Timer").text);
	}

	[Fact]
	public void Level_11_keeps_its_sound_until_time_is_up()
	{
		// R11 is index 10, so it starts at 699. At 699.9 s the text shows 0 but the sound stays
		// on, and only past 700 s is it muted.
		Run("new Timer R11 GUIText; run 699.9");
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal("Time Left:0", Get<GUIText>("Timer").text);
		More("run 0.2");
		Assert.Equal(0f, AudioListener.volume);
	}
}
