/*
 * Records the object's starting pose, then each frame moves it toward smaller x at 25 units per
 * second. It also pushes it along +z, faster as x falls through fixed bands.
 */
using UnityEngine;
using System;

[Serializable]
public class RotateCar : MonoBehaviour {

    public Vector3 startPoint;

    public Quaternion startRot;

    public virtual void Start() {
        // Captured once; the log line below prints this start position with the object's name.
        startPoint = transform.position;
        startRot = transform.rotation;
        Debug.Log("start: " + name + "   " + startPoint);
    }

    public virtual void Update() {
        // Each pair of checks picks a band that is open below and closed above. For example, x of
        // 200 falls in (186, 213] and gains 25 units of z per second. Only z changes inside the
        // bands, so at most one band applies per frame.
        if (!(transform.position.x > 356)) {
            if (!(transform.position.x <= 280)) {
                transform.position = transform.position + new Vector3(0, 0, Time.deltaTime * 5);
            }
        }
        if (!(transform.position.x > 280)) {
            if (!(transform.position.x <= 256)) {
                transform.position = transform.position + new Vector3(0, 0, Time.deltaTime * 10);
            }
        }
        if (!(transform.position.x > 256)) {
            if (!(transform.position.x <= 240)) {
                transform.position = transform.position + new Vector3(0, 0, Time.deltaTime * 15);
            }
        }
        if (!(transform.position.x > 240)) {
            if (!(transform.position.x <= 213)) {
                transform.position = transform.position + new Vector3(0, 0, Time.deltaTime * 20);
            }
        }
        if (!(transform.position.x > 213)) {
            if (!(transform.position.x <= 186)) {
                transform.position = transform.position + new Vector3(0, 0, Time.deltaTime * 25);
            }
        }
        if (!(transform.position.x > 186)) {
            if (!(transform.position.x <= 174)) {
                transform.position = transform.position + new Vector3(0, 0, Time.deltaTime * 30);
            }
        }
        if (!(transform.position.x > 174)) {
            if (!(transform.position.x <= 162)) {
                transform.position = transform.position + new Vector3(0, 0, Time.deltaTime * 35);
            }
        }
        if (!(transform.position.x > 162)) {
            if (!(transform.position.x <= 150)) {
                transform.position = transform.position + new Vector3(0, 0, Time.deltaTime * 45);
            }
        }
        // The last band ends at 145; at or below 145, and above 356, no z push is added.
        if (!(transform.position.x > 150)) {
            if (!(transform.position.x <= 145)) {
                transform.position = transform.position + new Vector3(0, 0, Time.deltaTime * 55);
            }
        }
        // x falls every frame whatever the band, for example by 1 unit in a 0.04 second frame.
        transform.position = transform.position + new Vector3(Time.deltaTime * -25, 0, 0);
    }
}
