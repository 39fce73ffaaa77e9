/*
 * Spins its object about its local X axis at speed degrees per second, 800 by default.
 */
using UnityEngine;
using System;

[Serializable]
public class RotateTras : MonoBehaviour {

    public int speed;

    public RotateTras () {
        speed = 800;
    }

    public virtual void Update() {
        transform.Rotate((new Vector3(1, 0, 0) * Time.deltaTime) * speed);
    }
}
