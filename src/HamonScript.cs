/*
 * Sets the object's Animator playback speed to time at start, so 0.2 plays at a fifth of normal
 * speed.
 */
using UnityEngine;

public class HamonScript : MonoBehaviour
{

    public float time = 0.2f;

    // Use this for initialization
    void Start()
    {
        gameObject.GetComponent < Animator>().speed = time;

    }

}
