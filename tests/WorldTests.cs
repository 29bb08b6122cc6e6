/*
 * Tests scene 2's world behaviours and Utils' screen scaling. The behaviours are the follow
 * camera, police chase, traffic signal, guide arrow, spinner, level banner and path gizmos. Each
 * fact loads the scene, runs frames or waits, and checks positions, angles or active objects.
 * AssertFaces is the shared check that an object's forward axis points at a target.
 */
using UnityEngine;
using Xunit;
using static Game;

public class WorldTests
{
	static void AssertFaces(GameObject go, GameObject target)
	{
		Vector3 toTarget = target.transform.position - go.transform.position;
		Vector3 forward = go.transform.rotation * Vector3.forward;
		// Compares the forward axis with the unit vector toward the target; a gap under 0.001
		// allows only float error.
		Vector3 gap = forward - toTarget * (1 / toTarget.magnitude);
		Assert.True(gap.magnitude < 0.001f, go.name + " does not face " + target.name);
	}

	[Fact]
	public void CameraFollowsFromBehindAndAboveDamped()
	{
		Load(2);
		GameObject camera = Obj("MainCamera");
		// With the car at z 50 and y 10, one frame must put the camera 10 behind at z 40. Its
		// height must be 5.1 to 6, still below the car, because height is damped.
		Obj("car").transform.position = new Vector3(0, 10, 50);
		Frame();
		Assert.Equal(40, camera.transform.position.z, 2);
		Assert.InRange(camera.transform.position.y, 5.1f, 6);
		AssertFaces(camera, Obj("car"));
		// Turning the car 90 degrees turns the camera's yaw only 1 to 20 degrees in one frame.
		Obj("car").transform.eulerAngles = new Vector3(0, 90, 0);
		Frame();
		Assert.InRange(camera.transform.eulerAngles.y, 1, 20);
	}

	[Fact]
	public void PoliceChasesTheCarAtItsSpeed()
	{
		Load(2);
		GameObject police = Obj("police");
		Obj("car").transform.position = new Vector3(30, 0, 0);
		float distance = (police.transform.position - Obj("car").transform.position).magnitude;
		Frame();
		// One 0.02 second frame must close the gap by 8 times 0.02 = 0.16, so the police move at 8
		// units a second straight at the car.
		Assert.Equal(distance - 8 * 0.02f, (police.transform.position - Obj("car").transform.position).magnitude, 3);
		AssertFaces(police, Obj("car"));
	}

	[Fact]
	public void TrafficSignalCyclesEverySevenAndAHalfSeconds()
	{
		Load(2);
		// Red comes on between 0.9 and 1.1 seconds. Every 7.5 seconds after that the light goes
		// yellow, then green, then red again. gameOverCol is on with red and yellow and off with
		// green.
		Wait(0.9f);
		Assert.False(Active("redLight") || Active("gameOverCol"));
		Wait(0.2f);
		Assert.True(Active("redLight") && Active("gameOverCol"));
		Wait(7.5f);
		Assert.True(Active("yellowLight") && !Active("redLight") && Active("gameOverCol"));
		Wait(7.5f);
		Assert.True(Active("greenLight") && !Active("yellowLight") && !Active("gameOverCol"));
		Wait(7.5f);
		Assert.True(Active("redLight") && !Active("greenLight"));
	}

	[Fact]
	public void GuideArrowFacesItsTarget()
	{
		Load(2);
		Frame();
		AssertFaces(Obj("arrow"), Obj("checkpoint1"));
		// setarowtarget redirects the arrow from checkpoint1 to the new object by the next frame.
		Get<TargetPod>().setarowtarget(Obj("point3"));
		Frame();
		AssertFaces(Obj("arrow"), Obj("point3"));
	}

	[Fact]
	public void SpinnerTurnsByItsAnglesEachFrame()
	{
		Load(2);
		Frame();
		Vector3 angles = Obj("spinner").transform.eulerAngles;
		// One frame turns the spinner 12 degrees on both x and y.
		Assert.Equal(12, angles.x, 2);
		Assert.Equal(12, angles.y, 2);
	}

	[Fact]
	public void LevelBannerShowsItsLevelAndGoesASecondAfterDell()
	{
		Load(4);
		Frame();
		// Scene 4 shows the "levels/3" sprite, the scene index less one.
		Assert.Equal("levels/3", Obj("levelBanner").GetComponent<SpriteRenderer>().sprite.name);
		Get<LevelDisplay>().Dell();
		// Dell removes the banner between 0.9 and 1.1 seconds later; after that Obj finds nothing
		// and gives null.
		Wait(0.9f);
		Assert.NotNull(Obj("levelBanner"));
		Wait(0.2f);
		Assert.Null(Obj("levelBanner"));
	}

	[Fact]
	public void PathDrawsLinesBetweenItsChildrenInOrder()
	{
		Load(2);
		EngineHost.DrawGizmos();
		// Three path children give two lines, each from one child's position to the next, in child
		// order.
		Assert.Equal(new[] {
			"gizmo line (10.0, 0.0, 20.0) to (20.0, 0.0, 40.0)",
			"gizmo line (20.0, 0.0, 40.0) to (30.0, 0.0, 60.0)",
		}, EngineHost.output.FindAll(line => line.StartsWith("gizmo")));
	}

	[Fact]
	public void UtilsScaleFromTheLayoutToTheScreen()
	{
		Screen.width = 1920;
		Screen.height = 1080;
		// At 1920 by 1080, 400 and 240 map to the middle of the screen, 960 and 540. That is a
		// layout of 800 by 480 scaled up.
		Assert.Equal(960, Utils.percX(400), 3);
		Assert.Equal(960, Utils.getX(400), 3);
		Assert.Equal(540, Utils.percY(240), 3);
		Assert.Equal(540, Utils.getY(240), 3);
		// Screen's size is static and shared by later tests, so it is set back to 800 by 480.
		Screen.width = 800;
		Screen.height = 480;
	}
}
