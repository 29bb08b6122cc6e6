using System.Linq;
using SelteMex;
using UnityEngine;
using Xunit;

// The game keeps static state, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game through play/'s scenes and the engine host, as the player would.</summary>
static class Game
{
	static Game() { Scenes.Register(); }

	/// <summary>A fresh run at that scene: no saved settings and the game's statics as at launch.</summary>
	public static void Load(int scene, RuntimePlatform platform = RuntimePlatform.Android)
	{
		EngineHost.Reset();
		Application.platform = platform;
		startmission.again = true;
		TimeController.isGamePaused = false;
		GameDialogs.cash = 0;
		TenlogixAds.tenlogixAdsSdk_initialized = false;
		EngineHost.LoadScene(scene);
	}

	public static GameObject Obj(string name) { return EngineHost.Find(name); }
	public static T Get<T>() where T : Component { return EngineHost.Components().OfType<T>().First(); }
	public static bool Active(string name) { return Obj(name).activeInHierarchy; }
	public static bool Said(string line) { return EngineHost.output.Contains(line); }
	public static int Count(string line) { return EngineHost.output.Count(said => said == line); }
	public static void Touch(string name) { EngineHost.Touch(Obj(name)); }
	public static void Frame() { EngineHost.Frame(0.02f); }
	public static void Wait(float seconds) { EngineHost.Wait(seconds); }
	public static void Back() { EngineHost.Press(KeyCode.Escape); }
	public static void Enter(string zone, string other) { EngineHost.Contact(Obj(zone), Obj(other), true); }
	public static void Leave(string zone, string other) { EngineHost.Contact(Obj(zone), Obj(other), false); }

	/// <summary>Waits for the mission dialog and touches the start object.</summary>
	public static void StartMission()
	{
		Wait(9.6f);
		Touch("startMission");
		Wait(0.1f);
	}

	/// <summary>Passes the level's three checkpoints with the car.</summary>
	public static void PassCheckpoints()
	{
		for (int i = 1; i <= 3; i++)
			Leave("checkpoint" + i, "car");
	}
}
