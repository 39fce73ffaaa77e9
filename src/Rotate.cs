/*
 * Spins its object about its local Y axis at speed degrees per second, 800 by default.
 */
using UnityEngine;
using System;

[Serializable]
public class Rotate : MonoBehaviour {

    public int speed;

    public Rotate () {
        speed = 800;
    }

    public virtual void Update() {
        transform.Rotate((Vector3.up * Time.deltaTime) * speed);
    }
}
