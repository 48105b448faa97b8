/*
 * Hides the guard overlay and the start panel together when the start panel is closed.
 */
using UnityEngine;

public class GameStartScript : MonoBehaviour {

    public void Close()
    {
        SD.Guard_GL.SetActive(false);
        SD.GameStart_GL.SetActive(false);
    }
}
