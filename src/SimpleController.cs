/*
 * Moves this object across the X–Z plane with the arrow keys, and each held key adds its own step.
 */
using UnityEngine;

public class SimpleController : MonoBehaviour
{
    /// <summary>
    /// Speed is in units per second, so Speed 3 at 60 frames per second moves 0.05 per frame.
    /// </summary>
    public float Speed = 3;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.UpArrow))
            transform.position += new Vector3(0, 0, 1) * Speed * Time.deltaTime;

        if (Input.GetKey(KeyCode.DownArrow))
            transform.position += new Vector3(0, 0, -1) * Speed * Time.deltaTime;

        if (Input.GetKey(KeyCode.LeftArrow))
            transform.position += new Vector3(-1, 0, 0) * Speed * Time.deltaTime;

        if (Input.GetKey(KeyCode.RightArrow))
            transform.position += new Vector3(1, 0, 0) * Speed * Time.deltaTime;

    }

}
