/*
 * Attaches an empty Start handler, so the component does nothing when the scene starts.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Dummy : MonoBehaviour
{
    void Start()
    {
    }
}
