/*
 * Spins its object about its local Z axis at speed degrees per second, 300 by default.
 */
using UnityEngine;
using System;

[Serializable]
public class RotateMoney : MonoBehaviour {

    public int speed;

    public RotateMoney () {
        speed = 300;
    }

    public virtual void Update() {
        transform.Rotate((new Vector3(0, 0, 1) * Time.deltaTime) * speed);
    }
}
