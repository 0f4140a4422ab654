/*
 * Turns the object to match the main camera's orientation, so a flat sprite or quad stays parallel
 * to the view plane. Awake takes Camera.main when no camera is set, and FixedUpdate re-aims the
 * object on each physics step.
 */
using UnityEngine;

public class Billboard : MonoBehaviour {
    private Camera referenceCamera;
    public bool reverseFace;
    public enum Axis { up, down, left, right, forward, back };
    public Billboard.Axis axis;
		
    public Vector3 GetAxis(Billboard.Axis refAxis){
        switch (refAxis) {
            case Billboard.Axis.down:
                return Vector3.down;
            case Billboard.Axis.forward:
                return Vector3.forward;
            case Billboard.Axis.back:
                return Vector3.back;
            case Billboard.Axis.left:
                return Vector3.left;
            case Billboard.Axis.right:
                return Vector3.right;
        }
        return Vector3.up;
    }
		
    void Awake(){
        if(!referenceCamera){
            referenceCamera = Camera.main;
        }
    }
    void FixedUpdate () {
        // The target is one unit behind the object along the camera's view, or in front of it when
        // reverseFace is set. LookAt therefore points the object's forward along or against the
        // camera's.
        Vector3 targetPos = transform.position + referenceCamera.transform.rotation * (reverseFace ? Vector3.forward : Vector3.back);
        // GetAxis picks which camera-relative direction serves as up, and it falls back to up.
        Vector3 targetOrientation = referenceCamera.transform.rotation * GetAxis(axis);
        transform.LookAt(targetPos, targetOrientation);
    }
}
