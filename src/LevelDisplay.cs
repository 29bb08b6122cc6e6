/*
 * Shows sprite levels/N for scene index N+1, e.g. scene 3 loads levels/2; Dell removes the object
 * after one second.
 */
using UnityEngine;

public class LevelDisplay : MonoBehaviour {

	public Sprite spr;
	// Use this for initialization
	void Start () {
		spr = Resources.Load<Sprite>("levels/"+(Application.loadedLevel-1));
		GetComponent<SpriteRenderer>().sprite = spr;
	}
	public void Dell()
	{
		Destroy (gameObject, 1);
	}
}
