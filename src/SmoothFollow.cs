using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour {

	public Transform target;
	public GameObject endview;
	public GameObject[] selectedPlayer;
public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;

	void Start()
	{
		// Replaces the Inspector target with the vehicle at the saved index; if no index matches,
		// the Inspector target stays.
		for (int i = 0; i < selectedPlayer.Length; i++) {				
			if (i == PlayerPrefs.GetInt ("SelectedHorse")) {				
				target = selectedPlayer [i].transform;
			}
		}
	}

    // Update is called once per frame
    void LateUpdate() {
        // Early out if we don't have a target
        if (!target) return;

			// This runs in LateUpdate so the target has already moved this frame. With
			// rotationDamping 3 at 50 fps, each frame closes 3 × 0.02 = 6% of the remaining yaw
			// gap.
			float wantedRotationAngle = target.eulerAngles.y;
			float wantedHeight = target.position.y + height;
		
			float currentRotationAngle = transform.eulerAngles.y;
			float currentHeight = transform.position.y;
		
			// Damp the rotation around the y-axis
			currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
			// Damp the height
			currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
			// Convert the angle into a rotation
			Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
			// Set the position of the camera on the x-z plane to:
			// distance meters behind the target
			transform.position = target.position;
			// Only yaw is used, so the target's pitch and roll never tilt the offset.
			transform.position -= currentRotation * Vector3.forward * distance;
		
			// Set the height of the camera
			transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
		
			// Always look at the target
			transform.LookAt (target);
	}
}
