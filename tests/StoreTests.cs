/*
 * Checks the vehicle store: Next and Previous cycle through three vehicles shown as Limo1 to
 * Limo3, each with its price and a buy button unless owned, and the vehicle on show is saved as
 * SelectedCar. Vehicle 2 is owned when the car1 int is 1, vehicle 3 when car2 is 1, and vehicle 1
 * is free. Buying needs enough cash, goNext needs an owned or free vehicle, and the camera circles
 * the vehicle.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoreTests : Play {

	/// <summary>
	/// Requires exactly one active LimoN, the given price text and buy-button state, and
	/// SelectedCar equal to the vehicle on show.
	/// </summary>
	static void Showing (int vehicle, string price, bool buy) {
		for (int n = 1; n <= 3; n++)
			Assert.Equal (n == vehicle, Shown ("Limo" + n));
		Assert.Equal (price, Get<Text> ("priceTxt").text);
		Assert.Equal (buy, Shown ("BuyBtn"));
		Assert.Equal (vehicle, PlayerPrefs.GetInt ("SelectedCar"));
	}

	[Fact]
	public void BrowsesThreeVehiclesInACycle () {
		// Next wraps from 3 to 1 and Previous from 1 to 3.
		Open ("Store", "click Next");
		Showing (2, "4000", true);
		Do ("click Next");
		Showing (3, "7000", true);
		Do ("click Next");
		Showing (1, "0", false);
		Do ("click Previous");
		Showing (3, "7000", true);
		Do ("click Previous");
		Showing (2, "4000", true);
		Do ("click Previous");
		Showing (1, "0", false);
	}

	[Fact]
	public void OwnedVehiclesShowNoBuyButton () {
		PlayerPrefs.SetInt ("car1", 1);
		PlayerPrefs.SetInt ("car2", 1);
		Open ("Store", "click Next");
		Showing (2, "0", false);
		Do ("click Next");
		Showing (3, "0", false);
		Do ("click Previous");
		Showing (2, "0", false);
		// Previous from 2 reaches 1, then wraps to 3.
		Do ("click Previous", "click Previous");
		Showing (3, "0", false);
	}

	[Fact]
	public void BuyingWithEnoughCash () {
		// 5000 cash minus the 4000 price leaves 1000, which is saved and shown; vehicle 2 then
		// shows as owned.
		PlayerPrefs.SetInt ("cash", 5000);
		Open ("Store", "click Next", "click buy");
		Assert.Equal (1, PlayerPrefs.GetInt ("car1"));
		Assert.Equal (1000, PlayerPrefs.GetInt ("cash"));
		Assert.Equal ("1000", Get<Text> ("currentCash").text);
		Showing (2, "0", false);
	}

	[Fact]
	public void BuyingWithTooLittleCashShowsANoticeForTwoSeconds () {
		// 3999 is one short of 4000, so nothing is bought or charged; the notice hides between 1.9
		// and 2.1 seconds.
		PlayerPrefs.SetInt ("cash", 3999);
		Open ("Store", "click Next", "click buy");
		Assert.True (Shown ("notificationPanel"));
		Assert.Equal (0, PlayerPrefs.GetInt ("car1"));
		Assert.Equal (3999, PlayerPrefs.GetInt ("cash"));
		Do ("wait 1.9");
		Assert.True (Shown ("notificationPanel"));
		Do ("wait 0.2");
		Assert.False (Shown ("notificationPanel"));
	}

	[Fact]
	public void GoesOnOnlyWithAnOwnedVehicleAndBackToMenu () {
		PlayerPrefs.SetInt ("cash", 250);
		// goNext on the unowned vehicle 2 stays in Store; on the free vehicle 1 it loads
		// LevelSelection.
		Open ("Store", "click Next", "click goNext");
		Assert.Equal ("Store", Scene);
		Assert.Equal ("250", Get<Text> ("currentCash").text);
		Do ("click Previous", "click goNext");
		Assert.Equal ("LevelSelection", Scene);
		Open ("Store", "key escape");
		Assert.Equal ("Menu", Scene);
	}

	[Fact]
	public void CameraTurns22DegreesASecondAroundTheVehicle () {
		Open ("Store");
		Vector3 start = Find ("Camera").transform.position;
		Do ("wait 1");
		Vector3 end = Find ("Camera").transform.position;
		// The camera's angle around the vertical axis comes from Atan2 of the negated x and z;
		// over one second it must change by 22 degrees to two decimal places, and its horizontal
		// distance from the axis must match to three.
		Assert.Equal (22, (MathF.Atan2 (-end.x, -end.z) - MathF.Atan2 (-start.x, -start.z)) * 180 / MathF.PI, 2);
		Assert.Equal (Vector3.Distance (start, new Vector3 (0, start.y, 0)), Vector3.Distance (end, new Vector3 (0, end.y, 0)), 3);
	}
}
