/*
 * Draws editor gizmo lines that join consecutive child transforms in hierarchy order, tracing a
 * path. Index 0 is this object itself, so the first line runs from index 1 to index 2.
 */
using UnityEngine;

public class PathShow : MonoBehaviour {

	public Transform[] AllPaths;

	public Color Cgizmoz;


	void OnDrawGizmos()
	{
		AllPaths = this.GetComponentsInChildren<Transform>();

			for (int i = 0; i < AllPaths.Length; i++)
			{
				if (i > 1 && AllPaths[i] != transform)
				{
					int current = i - 1;

						Gizmos.DrawLine(AllPaths[current].position, AllPaths[i].position);
				}
			}
	}
	
}
