using UnityEngine;

public class CameraScript : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Re-applies the current size with fullscreen set to true, so the window size stays the
        // same and only the mode changes.
        Screen.SetResolution(Screen.width, Screen.height, true);
    }

}
