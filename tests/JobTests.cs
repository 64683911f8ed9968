/*
 * Drives each job only through Player.Run, as typed console commands, then checks what was
 * printed, gamecontrol.control, PlayerPrefs and the objects in Engine.scene. The engine, scene,
 * console writer and gamecontrol.control are all static, so tests run one at a time. Each Run call
 * swaps in a fresh StringWriter, so its result holds just the frames of those commands.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each job played through the scenes that example/ builds, from a fresh start.</summary>
public class JobTests {
	/// <summary>
	/// xUnit builds a new instance for each test, so every test starts from an emptied scene,
	/// cleared PlayerPrefs and scene 0.
	/// </summary>
	public JobTests () => Player.Begin ();

	// Runs the commands as typed into example/ and returns what their frames printed.
	static string Run (params string[] commands) {
		var output = new StringWriter ();
		Console.SetOut (output);
		foreach (var command in commands) Player.Run (command);
		return output.ToString ();
	}

	static rotation Garage (params string[] commands) {
		// The level changes during this click's frame, but the garage camera is built only by the
		// next Player.Run, so commands must not be empty or Find returns null.
		Run ("click 100 800");
		Run (commands);
		return GameObject.Find ("camera").GetComponent<rotation> ();
	}

	[Fact]
	public void StartLoadsLevelSelect () {
		Run ("click 100 600");
		Assert.Equal (3, Application.loadedLevel);
	}

	[Fact]
	public void StoreButtonOpensStoreAddress () {
		Assert.Contains ("OpenURL market://details?id=", Run ("click 1500 900"));
	}

	[Theory]
	[InlineData (90, "click 1800 600")]
	[InlineData (180, "click 50 600")]
	[InlineData (270, "click 1800 600", "click 1800 600", "click 1800 600")]
	public void GarageArrowsTurnTheView (int yaw, params string[] arrows) {
		var cam = Garage (arrows);
		Assert.Equal (yaw, cam.camrot);
		// Quaternion keeps the Euler angles it was made from, so this compares (12, yaw, 0) field
		// by field.
		Assert.Equal (Quaternion.Euler (12, yaw, 0), cam.transform.rotation);
	}

	[Fact]
	public void BuyNeedsTheCash () {
		Garage ("click 1800 600", "click 900 900");
		Assert.Equal (0, gamecontrol.control.cash);
		Assert.True (gamecontrol.control.car2);
		// 130000 leaves 5000, so the test expects a price of 125000.
		gamecontrol.control.cash = 130000;
		Run ("click 900 900");
		Assert.Equal (5000, gamecontrol.control.cash);
		Assert.False (gamecontrol.control.car2);
	}

	[Fact]
	public void SelectStoresTheSelection () {
		gamecontrol.control.car3 = false;
		Garage ("click 1800 600", "click 1800 600", "click 900 900");
		Assert.Equal (2, gamecontrol.control.selected);
		// One more frame runs before PlayerPrefs is read.
		Run ("look");
		Assert.Equal (2, PlayerPrefs.GetInt ("selection"));
	}

	[Fact]
	public void HiddenButtonAddsCashAndBackLoadsLevelSelect () {
		Run ("click 100 800", "click 10 1040", "click 100 50");
		Assert.Equal (9999999, gamecontrol.control.cash);
		Assert.Equal (3, Application.loadedLevel);
	}

	[Theory]
	[InlineData (1, 9000)]
	[InlineData (0, 0)]
	public void LevelRewardIsPaidOnce (int payout, int cash) {
		Run ("load 6", $"pref payout {payout}", "look");
		Assert.Equal (cash, gamecontrol.control.cash);
		Assert.Equal (payout == 0, gamecontrol.control.level4);
		Assert.Equal (0, PlayerPrefs.GetInt ("payout"));
		Assert.Equal (payout == 0, GameObject.Find ("payout") != null);
	}

	[Fact]
	public void MenuTargetBlowsUpAfterEnoughHits () {
		var at = GameObject.Find ("target").transform.position;
		Assert.DoesNotContain ("Exploder", Run ("hit buggy", "hit buggy"));
		Assert.Contains ($"Exploder goes off at {at} radius 8", Run ("hit buggy"));
		Assert.Equal (1, PlayerPrefs.GetInt ("score"));
		Assert.Equal (at, GameObject.Find ("explosion(Clone)").transform.position);
		// Hits needed differ by tag: three for buggy, six for banger.
		Assert.DoesNotContain ("Exploder", Run ("hit banger", "hit banger", "hit banger", "hit banger", "hit banger"));
		Assert.Contains ("radius 8", Run ("hit banger"));
		Assert.Contains ("radius 8", Run ("hit tractor"));
		Assert.Contains ("radius 20", Run ("hit garbage"));
		Assert.Equal (4, PlayerPrefs.GetInt ("score"));
	}

	[Fact]
	public void ProgressOutlivesSceneLoads () {
		var control = gamecontrol.control;
		control.cash = 500;
		Run ("click 100 800", "load 0");
		Assert.Same (control, gamecontrol.control);
		Assert.Equal (500, control.cash);
		// The gamecontrol built again with scene 0 must have destroyed itself in Awake.
		Assert.Single (Engine.scene, go => go.name == "gamecontrol");
	}
}
