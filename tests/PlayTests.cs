/*
 * Checks the in-level dialogs and sequences: pause, steering choice, damage bars, game over and
 * level complete. Each test builds objects on a fresh engine, taps rects or sends messages, and
 * then checks object activity, volume, time scale, prefs and the levels loaded. Several tests add
 * a second OnGUI pass in the tap's frame, so a button's effect must survive OnGUI running twice.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

// Jobs 7 to 10: pause, steering mode, damage and game over, level complete.
public class PlayTests
{
	/// <summary>
	/// Builds the pause menu inactive, points the button's Pause1 at it and taps p. The menu rects
	/// sit 200 apart on the row from 200 to 300, so x = 50, 250, 450, 650 and 850 hit resumer,
	/// restart, Loading, Add1 and Add2.
	/// </summary>
	const string PauseMenu = "scene Level4; new Menu PauseGame; active Menu false; set Menu.Pannel Menu; set Menu.resumer 0 200 100 100;"
		+ "set Menu.restart 200 200 100 100; set Menu.Loading 400 200 100 100; set Menu.Add1 600 200 100 100;"
		+ "set Menu.Add2 800 200 100 100; new Button Pause; set Button.Pause1 Menu; set Button.p 0 0 100 100;"
		+ "run 0.02; click 50 50; run 0.04";

	[Fact]
	public void Pause_shows_the_menu_with_one_ad_and_Resume_goes_back()
	{
		// Add1 and Add2 each open a store page. Opening the menu must print exactly one ad line
		// and mute the sound.
		var log = Run(PauseMenu + "; click 650 250; run 0.02; click 850 250; run 0.02");
		Assert.Equal(1, Count(log, "ad: Unity Ads"));
		Assert.Contains("open URL https://play.google.com/store/apps/details?id=com.example.jeep.drive", log);
		Assert.Contains("open URL https://play.google.com/store/apps/details?id=com.example.icecream.truck", log);
		Assert.False(Active("Menu.Pause"));
		Assert.False(Active("Menu.Setting"));
		Assert.False(Active("Menu.sound"));
		Assert.Equal(0f, AudioListener.volume);
		Time.timeScale = 0;
		More("click 50 250; run 0.02");
		Assert.False(Active("Menu"));
		Assert.True(Active("Menu.Pause"));
		Assert.True(Active("Menu.Setting"));
		Assert.True(Active("Menu.sound"));
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void Pause_menu_Restart_reloads_and_Main_menu_loads_Loading()
	{
		Run(PauseMenu);
		// The extra pass calls the menu's OnGUI again in the tap's frame, and the volume must
		// still end at 1.
		LaterGUIPass("Menu");
		var log = More("click 250 250; run 0.02");
		Assert.Equal(1, PlayerPrefs.GetInt("Restart"));
		Assert.Contains("load level Level4", log);
		Assert.Equal(1f, AudioListener.volume);
		Run(PauseMenu);
		LaterGUIPass("Menu");
		More("click 450 250; run 0.02");
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void Steering_buttons_resume_and_pick_the_steering_mode()
	{
		// Starting the panel hides the controls and mutes the sound. Each loop below reopens the
		// panel with time stopped and taps one mode button.
		Run("new Car RCCCarControllerV2; new Panel ControlPannel; set Panel.MainPlayer Car; set Panel.controlPannel Panel;"
			+ "set Panel.c1 0 0 100 100; set Panel.c2 200 0 100 100; set Panel.c3 400 0 100 100; run 0.02");
		Assert.False(Active("Panel.pausefalse"));
		Assert.False(Active("Panel.Control"));
		Assert.False(Active("Panel.sound"));
		Assert.Equal(0f, AudioListener.volume);
		var car = Get<RCCCarControllerV2>("Car");
		var modes = new[] { "click 50 50", "click 250 50", "click 450 50" };
		// The pairs are steeringWheelControl and useAccelerometerForSteer: c1 gives wheel only, c2
		// gives neither, and c3 gives tilt only.
		var expected = new[] { new[] { true, false }, new[] { false, false }, new[] { false, true } };
		for (int i = 0; i < 3; i++)
		{
			Time.timeScale = 0;
			More("active Panel true; run 0.02; " + modes[i] + "; run 0.02");
			Assert.Equal(expected[i], new[] { car.steeringWheelControl, car.useAccelerometerForSteer });
			Assert.False(Active("Panel"));
			Assert.True(Active("Panel.Control"));
			Assert.True(Active("Panel.pausefalse"));
			Assert.True(Active("Panel.sound"));
			Assert.Equal(1f, AudioListener.volume);
			Assert.Equal(1f, Time.timeScale);
		}
	}

	[Fact]
	public void Player_hits_lower_the_bar_and_game_over_shows_2_s_after_it_empties()
	{
		// Other has no Player tag, so its entry leaves the fill at 1. Each car entry takes 0.5
		// off, so the second entry empties the bar; game over must be off at 1.9 s and on at 2.1
		// s.
		Run("new Bar GameOver; active Bar.t false; new Other BoxCollider; new Car BoxCollider; tag Car Player; run 0.02; enter Bar Other");
		Assert.Equal(1f, Get<Image>("Bar.fill").fillAmount);
		More("enter Bar Car");
		Assert.Equal(0.5f, Get<Image>("Bar.fill").fillAmount);
		More("enter Bar Car; run 1.9");
		Assert.False(Active("Bar.t"));
		More("run 0.2");
		Assert.True(Active("Bar.t"));
	}

	[Fact]
	public void Cars_end_the_game_on_the_fourth_hit_and_the_airport_on_the_tenth()
	{
		var scripts = new[] { "GameOverCars", "GameOverAirport" };
		var hits = new[] { 4, 10 };
		for (int i = 0; i < 2; i++)
		{
			Run("new Bar " + scripts[i] + "; active Bar.t false; new Car BoxCollider; tag Car Player; run 0.02");
			// One hit short of the limit (3 for cars, 9 for the airport) must not end the game
			// even after 2.1 s; the last hit does.
			for (int hit = 1; hit < hits[i]; hit++)
				More("enter Bar Car");
			Assert.DoesNotContain("GameOver", More("run 2.1"));
			Assert.False(Active("Bar.t"));
			Assert.Contains("GameOver", More("enter Bar Car; run 2.1"));
			Assert.True(Active("Bar.t"));
		}
	}

	[Fact]
	public void Health_pickups_raise_the_bar_never_past_1()
	{
		// One hit leaves 0.5 and one pickup adds 0.1, giving 0.6 to four places. Five more pickups
		// would reach 1.1, but the fill stops at 1.
		Run("new Bar GameOver; new Pickup HEALTH; set Pickup.fill Bar.fill; new Car BoxCollider; tag Car Player; run 0.02;"
			+ "enter Bar Car; enter Pickup Car");
		Assert.Equal(0.6f, Get<Image>("Bar.fill").fillAmount, 4);
		More("enter Pickup Car; enter Pickup Car; enter Pickup Car; enter Pickup Car; enter Pickup Car");
		Assert.Equal(1f, Get<Image>("Bar.fill").fillAmount);
	}

	[Fact]
	public void GOverMain_shows_one_Heyzap_video_mutes_and_Yes_restarts()
	{
		// Level9 is the loaded scene, so Yes must reload it and set Restart to 1. The dialog
		// prints the video ad line, not the interstitial, and hides Sound1 to Sound15 and levels.
		var log = Run("scene Level9; new Over GOverMain; set Over.Yes 0 0 100 100; run 0.1");
		Assert.Equal(1, Count(log, "ad: Heyzap video"));
		Assert.DoesNotContain("ad: Heyzap interstitial", log);
		Assert.False(Active("Over.Sound1"));
		Assert.False(Active("Over.Sound15"));
		Assert.False(Active("Over.levels"));
		Assert.Equal(0f, AudioListener.volume);
		log = More("click 50 50; run 0.02");
		Assert.Equal(1, PlayerPrefs.GetInt("Restart"));
		Assert.Contains("load level Level9", log);
	}

	[Fact]
	public void GameOverCode_shows_one_Heyzap_interstitial_mutes_and_No_loads_Loading()
	{
		var log = Run("new Over GameOverCode; set Over.No 0 0 100 100; run 0.1");
		Assert.Equal(1, Count(log, "ad: Heyzap interstitial"));
		Assert.False(Active("Over.Pause"));
		Assert.False(Active("Over.control"));
		Assert.False(Active("Over.sound"));
		Assert.Equal(0f, AudioListener.volume);
		More("click 50 50; run 0.02");
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void Game_over_buttons_keep_the_sound_on_through_the_frame_s_later_GUI_pass()
	{
		foreach (var dialog in new[] { "GOverMain", "GameOverCode" })
			foreach (var button in new[] { "Yes", "No" })
			{
				// Each dialog and button pair gets the same second OnGUI pass in the tap's frame,
				// and the volume must end at 1 in all four cases.
				Run("new Over " + dialog + "; set Over." + button + " 0 0 100 100; run 0.1");
				LaterGUIPass("Over");
				More("click 50 50; run 0.02");
				Assert.Equal(1f, AudioListener.volume);
			}
	}

	[Fact]
	public void Game_over_UI_buttons_restart_and_go_to_Loading()
	{
		Run("scene Level5; new Buttons GameOverCodeButtons");
		Time.timeScale = 0;
		var log = More("send Buttons Restart; run 0.02");
		Assert.Contains("load level Level5", log);
		Assert.Equal(1, PlayerPrefs.GetInt("Restart"));
		Assert.Equal(1f, Time.timeScale);
		More("new Buttons GameOverCodeButtons; send Buttons Main; run 0.02");
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void Level_complete_sequence_runs_to_Next_with_one_ad()
	{
		Run("new Finish LCcode; new Car BoxCollider; tag Car Player; new Other BoxCollider");
		// These objects start inactive so that the sequence can be seen turning them on.
		foreach (var name in new[] { "DummyFalcon", "t1", "t2", "t3", "t4", "t5", "s11", "s21", "s31", "Next", "LCPannel", "LevelCompletedCanvas" })
			More("active Finish." + name + " false");
		More("run 0.02; enter Finish Other");
		Assert.True(Active("Finish.LC"));
		// Only the Player-tagged car starts the sequence; the earlier untagged entry just shows
		// LC.
		More("enter Finish Car; run 0.02");
		Assert.False(Active("Finish.aeroplane"));
		Assert.False(Active("Finish.LC"));
		Assert.False(Active("Finish.aero1"));
		Assert.True(Active("Finish.DummyFalcon"));
		var steps = new[] { "t1", "t2", "t3", "t4", "t5" };
		// t1 to t5 come on 3 s apart, starting about 4 s after the car enters. Each is checked 0.2
		// s before and after its time, for example t2 is off at 6.92 s and on at 7.12 s.
		More("run 3.9");
		for (int i = 0; i < 5; i++)
		{
			Assert.False(Active("Finish." + steps[i]));
			More("run 0.2");
			Assert.True(Active("Finish." + steps[i]));
			More("run 2.8");
		}
		// The timeline continues from 18.92 s: by 22.02 s the steps and driving UI are hidden and
		// the panel is up. s11 is on by 23.02 s, s31 by 25.02 s, and Next with one ad line by
		// 27.52 s.
		More("run 3.1");
		foreach (var name in new[] { "t1", "t5", "RccCanvas", "pause", "control" })
			Assert.False(Active("Finish." + name));
		Assert.True(Active("Finish.LCPannel"));
		Assert.False(Active("Finish.s11"));
		More("run 1");
		Assert.True(Active("Finish.s11"));
		More("run 2");
		Assert.True(Active("Finish.s31"));
		Assert.False(Active("Finish.Next"));
		var log = More("run 2.5");
		Assert.True(Active("Finish.Next"));
		Assert.Equal(1, Count(log, "ad: Unity Ads"));
		More("send Finish nextButton");
		Assert.True(Active("Finish.LevelCompletedCanvas"));
		Assert.False(Active("Finish.canvas"));
	}

	[Fact]
	public void Level_complete_prompt_shows_one_ad_and_its_buttons_load_levels()
	{
		// Each Run starts a fresh engine in Level3. Taps at x = 50, 250 and 450 hit Next, MainMenu
		// and Restart, which lead to Levels, to Loading, and to a reload of Level3 with Restart 1.
		var buttons = "new Done LevelComplete; set Done.Next 0 0 100 100; set Done.MainMenu 200 0 100 100; set Done.Restart 400 0 100 100; run 0.1";
		var log = Run("scene Level3; " + buttons + "; click 50 50; run 0.02");
		Assert.Equal(1, Count(log, "ad: Unity Ads"));
		Assert.Equal("Levels", Application.loadedLevelName);
		Run("scene Level3; " + buttons + "; click 250 50; run 0.02");
		Assert.Equal("Loading", Application.loadedLevelName);
		log = Run("scene Level3; " + buttons + "; click 450 50; run 0.02");
		Assert.Contains("load level Level3", log);
		Assert.Equal(1, PlayerPrefs.GetInt("Restart"));
	}

	[Fact]
	public void Next_button_shows_the_level_completed_canvas()
	{
		Run("new Button next; active Button.LevelCompletedCanvas false; set Button.B 0 0 100 100; click 50 50; run 0.02");
		Assert.True(Active("Button.LevelCompletedCanvas"));
		Assert.False(Active("Button.Next"));
	}
}
