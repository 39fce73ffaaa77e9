/*
 * Keeps a car body and its four wheel transforms together and sends them back to a fixed starting
 * spot once the left-front wheel reaches x of 145 or less. Start stops each wheel's collider from
 * hitting the body's collider. Update checks that wheel each frame and places all five objects
 * back at set positions, all facing 90 degrees about Y.
 */
using UnityEngine;
using System;

[Serializable]
public class Ranchera : MonoBehaviour {

    public Rigidbody CarBody;

    public Transform LBWheel;

    public Transform LFWheel;

    public Transform RBWheel;

    public Transform RFWheel;

    public virtual void Start() {
        Physics.IgnoreCollision(LBWheel.collider, CarBody.collider);
        Physics.IgnoreCollision(LFWheel.collider, CarBody.collider);
        Physics.IgnoreCollision(RBWheel.collider, CarBody.collider);
        Physics.IgnoreCollision(RFWheel.collider, CarBody.collider);
    }

    public virtual void Update() {
        // The negated test also resets on a NaN position; for example, x of 145 or 144 resets, but
        // 145.1 does not.
        if (!(LFWheel.transform.position.x > 145)) {
            this.active = false;
            CarBody.transform.position = new Vector3(640, 34.4F, -0.6F);
            CarBody.transform.rotation = Quaternion.Euler(0, 90, 0);
            LBWheel.transform.position = new Vector3(641.5F, 34.9F, -1.5F);
            LBWheel.transform.rotation = Quaternion.Euler(0, 90, 0);
            LFWheel.transform.position = new Vector3(638.1F, 34.9F, -1.7F);
            LFWheel.transform.rotation = Quaternion.Euler(0, 90, 0);
            RBWheel.transform.position = new Vector3(641.4F, 34.9F, 0.4F);
            RBWheel.transform.rotation = Quaternion.Euler(0, 90, 0);
            RFWheel.transform.position = new Vector3(638, 34.9F, 0.5F);
            RFWheel.transform.rotation = Quaternion.Euler(0, 90, 0);
            this.active = true;
        }
    }
}
