using UnityEngine;
using Xunit;
using static Game;

public class MenuTests
{
	[Fact]
	public void MainMenu_buttons_open_pages_quit_and_play()
	{
		var log = Run("new Menu MainMenu; set Menu.Play 540 300 200 80; set Menu.MoreGames 540 400 200 80;"
			+ "set Menu.RateUs 540 500 200 80; set Menu.Quit 540 600 200 80; run 0.02;"
			+ "click 600 420; run 0.02; click 600 520; run 0.02; click 600 620; run 0.02; click 600 320; run 0.02");
		Assert.Contains("open URL https://play.google.com/store/apps/developer?id=ExampleGames&hl=en", log);
		Assert.Contains("open URL https://play.google.com/store/apps/details?id=com.example.plane.drive", log);
		Assert.Contains("quit", log);
		Assert.Contains("load level Levels", log);
		Assert.Equal("Levels", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("Restart"));
	}
}
