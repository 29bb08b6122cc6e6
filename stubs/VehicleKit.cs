// A stand-in for the bought vehicle kit: VehicleControl drives forward while its race (throttle)
// button is held; the other components are empty, since the game only switches them on and off.
using UnityEngine;

public class VehicleControl : MonoBehaviour
{
	public float speed = 10;
	bool racePressed;

	public void OnBtnRacePresses() { racePressed = true; }
	public void OnBtnRaceReleased() { racePressed = false; }

	void Update()
	{
		if (racePressed)
			transform.Translate(0, 0, speed * Time.deltaTime);
	}
}

public class VehicleDamage : MonoBehaviour { }
public class BoatController : MonoBehaviour { }
public class Controlshorizontal : MonoBehaviour { }
public class Controlsvertical : MonoBehaviour { }
public class Controlljoystick : MonoBehaviour { }
public class RotateArrow : MonoBehaviour { }
