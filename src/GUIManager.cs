/*
 * Runs the current screen's handler from GameStates on each GUI pass.
 */
using UnityEngine;

public class GUIManager : MonoBehaviour
{
    void OnGUI()
    {
        GameStates.UpdateCurrentState();
    }
}
