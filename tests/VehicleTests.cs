/*
 * Tests the car's three modes (road car, boat and flying) and the zones that switch them, in scene
 * 2 after the mission has started. Drive sets up that state and stores the car in a static field
 * that On and AssertBoatMode read, so each fact that uses them calls Drive first. A mode is
 * recognised by three things: which car components are enabled, the Rigidbody's gravity and
 * kinematic flags, and which control panels are active.
 */
using UnityEngine;
using Xunit;
using static Game;

public class VehicleTests
{
	/// <summary>
	/// Set by Drive; it holds the previous fact's car until Drive runs again.
	/// </summary>
	static GameObject car;

	static void Drive()
	{
		Load(2);
		StartMission();
		car = Obj("car");
	}

	/// <summary>
	/// Reads only the enabled flag; a T missing from the car throws here rather than returning
	/// false.
	/// </summary>
	static bool On<T>() where T : Behaviour { return car.GetComponent<T>().enabled; }

	static void AssertBoatMode()
	{
		Assert.True(On<BoatController>() && On<maxi>() && On<Controlshorizontal>() && On<Controlsvertical>());
		Assert.False(On<VehicleControl>() || On<VehicleDamage>() || On<RotateArrow>());
		Assert.True(car.GetComponent<CapsuleCollider>().enabled);
		Assert.False(car.GetComponent<BoxCollider>().enabled);
		Assert.True(car.rigidbody.useGravity && !car.rigidbody.isKinematic);
		Assert.True(Active("particles"));
	}

	[Fact]
	public void ModeButtonsSwitchTheCar()
	{
		Drive();
		// fly turns on the joystick component and panel and makes the rigidbody kinematic without
		// gravity, so the car is moved only by code.
		Get<pcar1>().fly();
		Assert.True(On<Controlljoystick>() && !On<VehicleControl>() && !On<BoatController>());
		Assert.True(car.rigidbody.isKinematic && !car.rigidbody.useGravity);
		Assert.True(Active("joystick") && !Active("carControls"));
		Get<pcar1>().checkboat();
		AssertBoatMode();
		Assert.True(Active("boatControls") && !Active("joystick"));
		// carr restores road-car components, the box collider and the car controls, and turns off
		// the boat's components, panel and particles.
		Get<pcar1>().carr();
		Assert.True(On<VehicleControl>() && On<VehicleDamage>() && On<RotateArrow>() && !On<maxi>());
		Assert.True(car.GetComponent<BoxCollider>().enabled && !car.GetComponent<CapsuleCollider>().enabled);
		Assert.True(Active("carControls") && !Active("boatControls") && !Active("particles"));
	}

	[Fact]
	public void CheckboatNeedsATruncatedHeightFromMinusFiveToSeventeen()
	{
		Drive();
		// checkboat refuses at y 18 and y -6, showing a warning that hides again within 1.6
		// seconds. It accepts -5.9 and 17.9, which truncate to -5 and 17, the ends of the allowed
		// range.
		car.transform.position = new Vector3(0, 18, 0);
		Get<pcar1>().checkboat();
		Assert.True(Active("tooHigh"));
		Assert.False(On<BoatController>());
		Wait(1.6f);
		Assert.False(Active("tooHigh"));
		car.transform.position = new Vector3(0, -6, 0);
		Get<pcar1>().checkboat();
		Assert.True(Active("tooLow"));
		Wait(1.6f);
		Assert.False(Active("tooLow"));
		Assert.False(On<BoatController>());
		car.transform.position = new Vector3(0, -5.9f, 0);
		Get<pcar1>().checkboat();
		Assert.True(On<BoatController>());
		Get<pcar1>().carr();
		car.transform.position = new Vector3(0, 17.9f, 0);
		Get<pcar1>().checkboat();
		Assert.True(On<BoatController>());
	}

	[Fact]
	public void FlyingSwitchGrowsTheJetAndFlies()
	{
		Drive();
		Get<pcar>().carcc();
		// carcc makes the f16 object grow through TweenScale, makes the car a kinematic flyingcar
		// and hides the car controls.
		Assert.True(Active("f16") && Obj("f16").GetComponent<TweenScale>().enabled);
		Assert.True(On<flyingcar>() && car.rigidbody.isKinematic);
		Assert.False(Active("carControls"));
		Wait(0.76f);
		// At 0.76 seconds the tween is partway, so the x scale must lie between 1.5 and 2.5.
		Assert.InRange(Obj("f16").transform.localScale.x, 1.5f, 2.5f);
		Wait(0.8f);
		// By 1.56 seconds f16 is gone and f161 has taken its place.
		Assert.False(Active("f16"));
		Assert.True(Active("f161"));
		// carcc22 lands the car: flight off, physics back on, car controls and the first wheel set
		// shown.
		Get<pcar>().carcc22();
		Assert.False(On<flyingcar>());
		Assert.False(car.rigidbody.isKinematic);
		Assert.True(Active("carControls") && Active("wheels") && !Active("wheels2"));
	}

	[Fact]
	public void FlightMovesByItsSpeedAndTakesTheTilt()
	{
		Drive();
		Get<pcar>().carcc();
		// A tilt of 0.5 on x must give, after one frame, pitch 327.5 and roll 330, that is -32.5
		// and -30 degrees wrapped to 0 to 360.
		EngineHost.Tilt(new Vector3(0.5f, 0, 0));
		Frame();
		Vector3 angles = car.transform.eulerAngles;
		Assert.InRange(angles.x, 326.5f, 328.5f);
		Assert.InRange(angles.z, 329, 331);
		EngineHost.Tilt(new Vector3(0, 0, -0.5f));
		car.transform.rotation = Quaternion.identity;
		// Each asdf call moves to the next speed step: 1.5, 2.5, 3.5, 5, 7.5, then back to 1.5.
		// One 0.02 second frame must move z by exactly the current step, to three decimals.
		float[] steps = { 1, 1.5f, 2.5f, 3.5f, 5, 7.5f, 1.5f };
		foreach (float step in steps) {
			if (step != 1)
				Get<flyingcar>().asdf();
			float z = car.transform.position.z;
			Frame();
			Assert.Equal(z + step, car.transform.position.z, 3);
		}
		// rotateplane must leave the pitch at about 356, four degrees up from level.
		Get<flyingcar>().rotateplane();
		Assert.InRange(car.transform.eulerAngles.x, 355, 357);
	}

	[Fact]
	public void ZonesSwitchModesCamerasAndButtons()
	{
		Drive();
		// Leaving the boatcon zone, not entering it, switches to boat mode and hides the zone.
		Enter("boatcon", "car");
		Leave("boatcon", "car");
		AssertBoatMode();
		Assert.False(Active("boatcon"));
		Get<pcar1>().fly();
		Enter("groundDetection", "car");
		Assert.True(Active("joystick"));
		// groundDetection reacts to the ground object, not the car: touching ground lands the car,
		// swapping the joystick for car controls and turning physics back on.
		Enter("groundDetection", "ground");
		Assert.False(Active("joystick"));
		Assert.True(Active("carControls"));
		Assert.False(car.rigidbody.isKinematic);
		// The card zone stops the chrtscrpt component and gravity, hides the car controls and
		// first wheels, and brings up the second camera, second wheels and gas.
		Enter("card", "car");
		Assert.False(On<chrtscrpt>() || car.rigidbody.useGravity || Active("carControls") || Active("wheels"));
		Assert.True(Active("secondCamera") && Active("main2cam") && Active("wheels2") && Active("gas"));
		Enter("maincam", "car");
		Assert.False(Active("secondCamera") || Active("ranmp"));
		// The controlls and boatbutton zones undo on exit what they did on entry.
		Enter("controlls", "car");
		Assert.True(Active("con") && !Active("boat"));
		Leave("controlls", "car");
		Assert.True(!Active("con") && Active("boat"));
		Enter("boatbutton", "car");
		Assert.False(Active("btn1"));
		Leave("boatbutton", "car");
		Assert.True(Active("btn1"));
	}

	[Fact]
	public void BoatPitchStaysInItsRange()
	{
		Drive();
		Get<pcar1>().boat();
		// The frame puts the boat component to work before the pitch is forced.
		Frame();
		car.transform.eulerAngles = new Vector3(326, 0, 0);
		Frame();
		// Pitch is held between 330 and 35, that is -30 to +35 degrees. 326 and -70 (wrapped to
		// 290) are raised to 330, 40 is lowered to about 35, and 20 is left alone.
		Assert.Equal(330, car.transform.eulerAngles.x, 1);
		car.transform.eulerAngles = new Vector3(-70, 0, 0);
		Frame();
		Assert.Equal(330, car.transform.eulerAngles.x, 1);
		car.transform.eulerAngles = new Vector3(40, 0, 0);
		Frame();
		Assert.InRange(car.transform.eulerAngles.x, 34.8f, 35.01f);
		car.transform.eulerAngles = new Vector3(20, 0, 0);
		Frame();
		Assert.Equal(20, car.transform.eulerAngles.x, 1);
	}

	[Fact]
	public void TouchingTheHornPlaysItsClip()
	{
		Load(2);
		// The horn works straight after load, with no mission started.
		Touch("horn");
		Assert.True(Said("sound: Pahn"));
	}
}
