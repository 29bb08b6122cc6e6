using UnityEngine;

public class TargetPod : MonoBehaviour {

	public GameObject arrowTarget;

	void Start() {
	}

	// Update is called once per frame
	void Update () {
		// arrowTarget must be set before the first Update, either in the Inspector or through
		// setarowtarget.
		transform.LookAt(arrowTarget.transform);
	}

	public void setarowtarget(GameObject setarrow)
	{
		arrowTarget = setarrow;
	}
}
