/*
 * Checks the main menu, the loading screen and level selection through taps and sent messages on a
 * fresh engine each test. GUI rects are set in reference units and checked as drawn, so scaling to
 * the screen size is visible.
 */
using UnityEngine;
using Xunit;
using static Game;

// Jobs 1 to 3: the main menu, the loading screen and level selection.
public class MenuTests
{
	[Fact]
	public void MainMenu_buttons_open_pages_quit_and_play()
	{
		// At the default screen the rects are used unscaled. The taps hit MoreGames, RateUs, Quit
		// and finally Play, each followed by a frame so that OnGUI can see the tap.
		var log = Run("new Menu MainMenu; set Menu.Play 540 300 200 80; set Menu.MoreGames 540 400 200 80;"
			+ "set Menu.RateUs 540 500 200 80; set Menu.Quit 540 600 200 80; run 0.02;"
			+ "click 600 420; run 0.02; click 600 520; run 0.02; click 600 620; run 0.02; click 600 320; run 0.02");
		Assert.Contains("open URL https://play.google.com/store/apps/developer?id=ExampleGames&hl=en", log);
		Assert.Contains("open URL https://play.google.com/store/apps/details?id=com.example.plane.drive", log);
		Assert.Equal(1, Count(log, "quit"));
		Assert.Contains("load level Levels", log);
		Assert.Equal("Levels", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("Restart"));
	}

	[Fact]
	public void MainCode_and_buttonscode_handlers_open_pages_quit_and_play()
	{
		// Restart is set to 1 before play, so the check below shows that play clears it. Each of
		// the four messages sent to Main plays its click clip.
		var log = Run("new Main MainCode; new Promo buttonscode; send Main More; send Main Rateus; send Promo jet;"
			+ "send Promo mission; send Main quit; pref Restart 1; send Main play; run 0.02");
		Assert.Contains("open URL https://play.google.com/store/apps/developer?id=ExampleGames&hl=en", log);
		Assert.Contains("open URL https://play.google.com/store/apps/details?id=com.example.plane.drive", log);
		Assert.Contains("open URL https://play.google.com/store/apps/details?id=com.example.jet.air.strike.war.apps", log);
		Assert.Contains("open URL https://play.google.com/store/apps/details?id=com.example.space.free.run.apps", log);
		Assert.Equal(4, Count(log, "play clip Main.Click"));
		Assert.Equal(1, Count(log, "quit"));
		Assert.Equal("Levels", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("Restart"));
	}

	[Fact]
	public void Taps_land_on_the_scaled_rects_of_another_screen()
	{
		// On a 640 by 400 screen every rect is halved: Play at (540, 300, 200, 80) is drawn at
		// (270, 150, 100, 40). A tap at 640 340 therefore misses it, and a tap at 320 170 hits it.
		var log = Run("screen 640 400; new Menu MainMenu; set Menu.Play 540 300 200 80; click 640 340; run 0.02");
		Assert.DoesNotContain("load level", log);
		Assert.Contains("button (270, 150, 100, 40)", StandIn.Drawn);
		Assert.Contains("load level Levels", More("click 320 170; run 0.02"));
	}

	[Fact]
	public void Loading_screen_steps_its_dots_shows_an_ad_at_8_s_and_loads_Main_at_9_s()
	{
		var log = Run("screen 640 400; new Load Loadings; set Load.Background 0 0 1280 800;"
			+ "new Dots invokedots; active Dots.d2 false; active Dots.d3 false");
		// Zeroed so that the check below shows the loading script setting the time scale back to
		// 1.
		Time.timeScale = 0;
		// By 3.6 s the dots have stepped once (d1 off, d2 on), and by 7.1 s twice. The ad comes
		// between 7.1 and 8.05 s, and Main loads between 8.05 and 9.05 s.
		log += More("run 3.6");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0.5f, AudioListener.volume);
		Assert.Contains("box (0, 0, 640, 400)", StandIn.Drawn);
		Assert.False(Active("Dots.d1"));
		Assert.True(Active("Dots.d2"));
		log += More("run 3.5");
		Assert.False(Active("Dots.d2"));
		Assert.True(Active("Dots.d3"));
		Assert.DoesNotContain("ad:", log);
		log = More("run 0.95");
		Assert.Equal(1, Count(log, "ad: Heyzap interstitial"));
		Assert.DoesNotContain("load level", log);
		Assert.Contains("load level Main", More("run 1"));
	}

	[Fact]
	public void Level_tap_shows_Loading_then_the_ad_and_the_level_controls()
	{
		// At 1920 by 1200 the Level1 rect scales by 1.5 to (150, 150, 300, 120), which contains
		// the tap at 300 200.
		var log = Run("screen 1920 1200; new Select LevelsSelection; set Select.Level1 100 100 200 80; click 300 200; run 0.02");
		Assert.Equal(1, PlayerPrefs.GetInt("Level"));
		Assert.Contains("play clip Select.Click", log);
		Assert.True(Active("Select.Loading"));
		Assert.False(Active("Select.Camera1"));
		Assert.False(Active("Select.Pause1"));
		Assert.False(Active("Select.gas"));
		// The ad and the level controls wait about 4 s: nothing has happened at 3.92 s, and
		// everything is there by 4.12 s.
		log = More("run 3.9");
		Assert.DoesNotContain("ad:", log);
		log = More("run 0.2");
		Assert.Equal(1, Count(log, "ad: Heyzap interstitial"));
		Assert.False(Active("Select.Loading"));
		Assert.True(Active("Select.Pause1"));
		Assert.True(Active("Select.Setting1"));
		Assert.True(Active("Select.gas"));
		Assert.True(Active("Select.pannel"));
	}

	[Fact]
	public void Locked_level_draws_the_lock_and_takes_no_tap_until_unlocked()
	{
		// Lock7 covers Level7, so the tap is ignored while the Level7 pref is unset. Once it is 1,
		// the lock box is no longer drawn and the tap picks level 7.
		Run("new Select LevelsSelection; set Select.Level7 100 100 200 80; set Select.Lock7 100 100 200 80; click 150 150; run 0.02");
		Assert.Contains("box (100, 100, 200, 80)", StandIn.Drawn);
		Assert.Equal(0, PlayerPrefs.GetInt("Level"));
		var log = More("pref Level7 1; click 150 150; run 0.02");
		Assert.Equal(7, PlayerPrefs.GetInt("Level"));
		Assert.DoesNotContain("box (100, 100, 200, 80)", StandIn.Drawn);
		Assert.False(Active("Select.Pause7"));
		log = More("run 4");
		Assert.Contains("ad: Heyzap interstitial", log);
		Assert.False(Active("Select.Loading"));
		Assert.True(Active("Select.Pause7"));
		Assert.True(Active("Select.Setting7"));
	}

	[Fact]
	public void Restart_of_1_hides_the_level_menu()
	{
		Run("pref Restart 1; new Select LevelsSelection; set Select.Level1 0 0 1280 800; click 10 10; run 0.02");
		Assert.Empty(StandIn.Drawn);
		Assert.Equal(0, PlayerPrefs.GetInt("Level"));
	}

	[Fact]
	public void Back_shows_the_StartApp_ad_once_and_loads_Main()
	{
		Run("new Select LevelsSelection; set Select.Back 0 0 100 100; run 0.02");
		// Zeroed after the first frame. Back must restore the time scale, print its ad line once
		// and load Main.
		Time.timeScale = 0;
		var log = More("click 50 50; run 0.02");
		Assert.Equal(1, Count(log, "ad: StartApp"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("Main", Application.loadedLevelName);
	}
}
