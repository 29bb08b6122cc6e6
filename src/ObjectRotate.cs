/*
 * Spins the object every frame by fixed degree steps about its X and Y axes.
 */
using UnityEngine;

public class ObjectRotate : MonoBehaviour {

    public float xRotation = 12.0f;
    public float yRotation = 12.0f;


    void Start()
    {
        
    }


    void Update()
    {

        transform.Rotate(xRotation, yRotation, 0);
    }
}
