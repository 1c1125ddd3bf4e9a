/*
 * Tests single gameplay parts outside a full mission: gun unlocking and switching, the headshot
 * text, the zoom slider, map pickups, the attack zone, walking and spinning props, hiding the
 * banner, and the isMaster flag. Each test loads a level, drives it with Do commands, and reads
 * objects, components and PlayerPrefs through the Play helpers.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PartsTests : Play
{
	[Fact]
	public void GamePlayUnlockedGunsSwitchWithJAndTheHeadshotText()
	{
		Level("Level1", 1);
		Do("pref Gun3 1", "wait 0.02");
		// Only unlocked guns are listed: setting Gun3 adds weapon_[3] after weapon_[0] and
		// weapon_[1], and J cycles 0, 1, 3, then back to 0.
		Assert.Equal(new[] { "weapon_[0]", "weapon_[1]", "weapon_[3]" }, Get<game_play>().weapon.Select(w => w.name));
		Assert.True(Active("weapon_[0]"));
		Assert.False(Active("weapon_[1]"));
		Do("key J", "wait 0.02");
		Assert.True(Active("weapon_[1]"));
		Assert.False(Active("weapon_[0]"));
		Do("key J", "wait 0.02", "key J", "wait 0.02");
		Assert.True(Active("weapon_[0]"));
		Assert.False(Active("weapon_[3]"));
		Do("headshot", "wait 1.8");
		Assert.True(Active("headtext"));
		Do("wait 0.2");
		Assert.False(Active("headtext"));
	}

	[Fact]
	public void ZoomholdSetsTheSliderRangeAndWritesZoomFOVWhileZoomed()
	{
		Level("Level1", 1);
		var slider = Obj("sliderVAlues").GetComponent<Slider>();
		var gun = Obj("weaponOrder[0]").GetComponent<WeaponBehavior>();
		// Zooming sets the slider range to 20 through 30 and starts zoomFOV at 20; slides write
		// zoomFOV only while zoomed, so 21 after zoom off leaves 29.
		Do("wait 0.02", "zoom on", "wait 0.02");
		Assert.Equal(30, slider.maxValue);
		Assert.Equal(20, slider.minValue);
		Assert.Equal(20, gun.zoomFOV);
		Do("slide sliderVAlues 22", "wait 0.02", "slide sliderVAlues 29", "wait 0.02");
		Assert.Equal(29, gun.zoomFOV);
		Assert.Equal(30, slider.maxValue);
		Do("zoom off", "slide sliderVAlues 21", "wait 0.1");
		Assert.Equal(29, gun.zoomFOV);
	}

	[Fact]
	public void MapPickupsCountHideThemselvesAndSetTheirFlags()
	{
		Level("Level2", 1);
		Do("wait 0.02", "enter paper");
		// Each pickup raises the paper count by one, sets its own hide flag and hides itself.
		Assert.Equal(1, Pref("paper"));
		Assert.Equal(1, Pref("hide"));
		Assert.False(Active("paper"));
		Do("enter paper1");
		Assert.Equal(2, Pref("paper"));
		Assert.Equal(1, Pref("hide2"));
		Assert.False(Active("paper1"));
	}

	[Fact]
	public void TheAttackZoneBringsInLevel1sHiddenZom1()
	{
		Level("Level1", 1);
		Do("wait 0.02");
		Assert.False(Active("zom1"));
		Do("enter attackzone");
		Assert.True(Active("zom1"));
	}

	[Fact]
	public void WalkersWalkAndTurnAndThePickupSpins()
	{
		Level("Level1", 1);
		Do("wait 1");
		var walker2 = Obj("walker2").transform;
		var walker3 = Obj("walker3").transform;
		Assert.Equal("walk", Obj("walker2").GetComponent<Animation>().playing);
		Assert.Equal("walk", Obj("walker3").GetComponent<Animation>().playing);
		Assert.InRange(walker2.position.x, 94f, 116.7f);
		Assert.Equal(-14f, walker2.position.z);
		Assert.InRange(walker3.position.x, 109.8f, 127f);
		Assert.Equal(102f, walker2.localEulerAngles.y, 0.01f);
		Assert.Equal(277f, walker3.localEulerAngles.y, 0.01f);
		Assert.Equal(90f, Obj("spinner").transform.localEulerAngles.y, 0.1f);
	}

	[Fact]
	public void TheBannerIsHiddenWhenLevel7Starts()
	{
		Load("Level7");
		// HideBanner is logged only after the first frames run, not while the scene loads.
		Assert.False(Logged("ad: HideBanner"));
		Do("wait 0.02");
		Assert.True(Logged("ad: HideBanner"));
	}

	[Fact]
	public void IsMasterIsTrueOfflineAndTheSetValueInMultiplayer()
	{
		// Offline, isMaster reads true whatever was set; in multiplayer it returns the set value.
		// Both flags are static, so finally restores them for later tests.
		vp_Gameplay.isMaster = false;
		Assert.True(vp_Gameplay.isMaster);
		vp_Gameplay.isMultiplayer = true;
		try
		{
			vp_Gameplay.isMaster = false;
			Assert.False(vp_Gameplay.isMaster);
		}
		finally
		{
			vp_Gameplay.isMaster = true;
			vp_Gameplay.isMultiplayer = false;
		}
	}
}
