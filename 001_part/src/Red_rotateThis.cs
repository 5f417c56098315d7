/*
 * Spins the object every frame by the per-axis speeds in degrees per second, scaled by frame time,
 * around its own axes when local is true and world axes otherwise.
 */
using UnityEngine;

public class Red_rotateThis : MonoBehaviour
{
    public float rotationSpeedX = 90;
    public float rotationSpeedY;
    public float rotationSpeedZ;
    
    public bool local = true;
    
    Vector3 rotationVector = new Vector3(90, 0, 0);
    
    void Update ()
    {
        bool a = true;
        if(local == a)
            transform.Rotate(new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ) * Time.deltaTime);            

        if(local == false)
            transform.Rotate(new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ) * Time.deltaTime, Space.World);
    }
}
