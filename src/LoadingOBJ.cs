using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadingOBJ : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Loads the title scene as soon as this object starts.
        SceneManager.LoadScene("title");
    }
}
