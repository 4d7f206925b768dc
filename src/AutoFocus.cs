using UnityEngine;
using Vuforia;

public class AutoFocus : MonoBehaviour
{
    /// <summary>
    /// Runs every frame, so the focus mode is re-requested, and any failure logged, each frame.
    /// </summary>
    void Update()
    {
        // macro focus mode suits AR apps which
        // are used at short camera-object distances
        bool autoFocusOk = CameraDevice.Instance.SetFocusMode(
            CameraDevice.FocusMode.FOCUS_MODE_MACRO);

        if (!autoFocusOk)
        {
            Debug.Log("Failed to set focus mode (unsupported mode).");
        }
    }
}
