/*
 * Checks the splash, main menu, store and level-selection scenes end to end. Each test loads a
 * scene, sends command lines in Host's format (wait, key, click, pref) and then asserts on the
 * current scene, the active objects, logged lines, saved prefs and UI text. Waits add up, so the
 * delays within one test are cumulative.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void SplashLoadsTheMainMenuAfterSevenSeconds()
	{
		// The switch is asserted to fall between 6.9 and 7.1 seconds after the load.
		Load("splash");
		Do("wait 6.9");
		Assert.Equal("splash", Scene);
		Do("wait 0.2");
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void MainMenuQuitMenuLinksRewardAndPlay()
	{
		Load("MainMenu");
		// GetKeyDown sees the Escape press only in the frame after it, which is why a 0.02 wait
		// follows the key.
		Do("wait 0.1", "key Escape", "wait 0.02");
		Assert.True(Active("quitmenu"));
		Assert.False(Active("main"));
		Assert.True(Logged("ad: ShowAppLovin"));
		Do("click mainmenu.no");
		Assert.True(Active("main"));
		Assert.False(Active("quitmenu"));
		Do("click mainmenu.quitmenus");
		Assert.True(Active("quitmenu"));
		Assert.True(Logged("ad: ShowAppLovinStartapp"));
		Do("click mainmenu.rateus", "click mainmenu.moregame", "click mainmenu.gifmain", "click mainmenu.gifquit");
		// Each of the four link clicks logs its own url line.
		Assert.Equal(4, Engine.Log.FindAll(l => l.StartsWith("url: ")).Count);
		Assert.True(Logged("url: https://play.google.com/store/apps/details?id=com.example.game"));
		Do("click mainmenu.reward");
		Assert.Equal(4500, Pref("totalpoints"));
		Assert.True(Logged("ad: ShowRewardedUnityStartappAdmob"));
		Do("click mainmenu.yes");
		// Quit only sets Engine.quit, so the test keeps clicking afterwards and the menu still
		// loads the next scene.
		Assert.True(Engine.quit);
		Do("click mainmenu.playy");
		Assert.Equal("mymainmenu", Scene);
		Load("MainMenu");
		Do("wait 0.02", "click mainmenu.click");
		Assert.Equal("Level7", Scene);
	}

	[Fact]
	public void StorePagesPurchasesSelectionAndScore()
	{
		Load("MainMenu");
		Do("pref totalpoints 5000", "wait 0.02", "click storescreen.storedd");
		Assert.True(Active("weapomselection"));
		Assert.True(Active("sniper"));
		Assert.False(Active("m4"));
		Assert.False(Active("main"));
		Do("click storescreen.back4", "click storescreen.back3", "click storescreen.back2");
		Assert.True(Active("shotgun"));
		Assert.False(Active("ak47"));
		Do("click storescreen.next1", "click storescreen.buyak47");
		Assert.True(Active("ak47"));
		Assert.False(Active("buyak477"));
		Assert.Equal(1, Pref("ak47"));
		// There are 5000 points before and 1500 after, so the ak47 purchase took 3500.
		Assert.Equal(1500, Pref("totalpoints"));
		Do("click storescreen.next2", "click storescreen.next3");
		Assert.True(Active("sniper"));
		Assert.False(Active("m4"));
		Do("click storescreen.selectshotgun", "click storescreen.selectak47", "click storescreen.selectm4", "click storescreen.selectsniper");
		Assert.All(new[] { "Gun2", "Gun3", "Gun4", "Gun5" }, k => Assert.Equal(1, Pref(k)));
		Do("click storescreen.mainback4", "wait 0.02");
		Assert.True(Active("main"));
		Assert.False(Active("weapomselection"));
		// The score text shows the 1500 left after the purchase and is read after one frame has
		// passed.
		Assert.Equal(": 1500", Text("totalScore"));
	}

	[Fact]
	public void StoreRefusesAPurchaseWhenPointsAreShort()
	{
		Load("MainMenu");
		// 1499 is one short of the sniper's 1500 price. The next test shows that 1500 buys it and
		// leaves 0.
		Do("pref totalpoints 1499", "wait 0.02", "click storescreen.storedd", "click storescreen.buysniper");
		Assert.True(Active("buysniperr"));
		Assert.Equal(0, Pref("sniper"));
		Assert.Equal(1499, Pref("totalpoints"));
	}

	[Fact]
	public void StoreOpensWithoutTheBuyButtonOfABoughtSniper()
	{
		Load("MainMenu");
		Do("pref totalpoints 1500", "wait 0.02", "click storescreen.storedd", "click storescreen.buysniper");
		Load("MainMenu");
		Do("wait 0.02", "click storescreen.storedd");
		Assert.True(Active("sniper"));
		Assert.False(Active("buysniperr"));
		Assert.True(Active("buyyshotgun"));
		Assert.Equal(0, Pref("totalpoints"));
	}

	[Fact]
	public void LevelSelectionLocksModesAndBack()
	{
		// Pref keys count from 1 and lock arrays count from 0, so mission3lock3 clears
		// mode3locks[2] and mission6lock1 clears mode6locks[0].
		foreach (var key in new[] { "levelComplete1", "mode2", "mission3lock3", "mission4lock4", "mission5lock5", "mission6lock1" })
			PlayerPrefs.SetInt(key, 1);
		Load("mymainmenu");
		Do("wait 0.02");
		Assert.False(Active("mode1locks[0]"));
		// No levelComplete2 is stored, so the second lock of mode 1 stays.
		Assert.True(Active("mode1locks[1]"));
		Assert.False(Active("mode2locks[1]"));
		Assert.False(Active("mode3locks[2]"));
		Assert.False(Active("mode4locks[3]"));
		Assert.False(Active("mode5locks[4]"));
		Assert.False(Active("mode6locks[0]"));
		Do("click selectionLevel.mode3");
		Assert.True(Active("modes[2]"));
		Assert.True(Active("modeunlockbutton[2]"));
		Assert.True(Active("backbutton[1]"));
		Assert.False(Active("modeslection"));
		Do("click selectionLevel.backmode");
		Assert.False(Active("modes[2]"));
		Assert.True(Active("backbutton[0]"));
		Assert.True(Active("modeslection"));
		Do("click selectionLevel.mode5", "click selectionLevel.backmode4");
		Assert.False(Active("modes[4]"));
		Assert.True(Active("modeslection"));
		Do("click selectionLevel.back");
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void ALockStaysForAStoredValueOtherThanOne()
	{
		// With levelComplete1 at 2 the first lock still shows, so the stored value must be exactly
		// 1, not just non-zero.
		Do("pref levelComplete1 2");
		Load("mymainmenu");
		Do("wait 0.02");
		Assert.True(Active("mode1locks[0]"));
	}

	[Fact]
	public void APickedLevelLoadsThroughTheLoadingScreen()
	{
		Load("mymainmenu");
		Do("wait 0.02", "click selectionLevel.levelpannel3 2");
		Assert.True(Active("loading"));
		Assert.True(Logged("ad: ShowInterstitial"));
		// Counting from the click, panel1 is up by 3.6 s, panel2 has replaced it by 3.8 s and
		// Level3 is loaded by 5.1 s.
		Do("wait 3.6");
		Assert.True(Active("panel1"));
		Assert.False(Active("panel2"));
		Do("wait 0.2");
		Assert.False(Active("panel1"));
		Assert.True(Active("panel2"));
		Do("wait 1.3");
		Assert.Equal("Level3", Scene);
		Assert.Equal(2, selectionLevel.currentlvl);
		// The whole path must log no error line.
		Assert.DoesNotContain(Engine.Log, l => l.StartsWith("error"));
	}
}
