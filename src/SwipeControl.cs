/*
 * Keeps one horizontal scroll offset, updated every frame from the mouse, which screens read
 * through the shared instance; TourMatchSelection shifts its cards by smoothValue.
 */
using UnityEngine;

public class SwipeControl : MonoBehaviour
{
    [HideInInspector] public float startValue;
    [HideInInspector] public float currentValue;
    [HideInInspector] public float smoothValue;

    static SwipeControl _instance = null;
    public static SwipeControl Instance { get { if (_instance == null) { _instance = FindObjectOfType(typeof(SwipeControl)) as SwipeControl; } return _instance; } set { _instance = value; } }

    // A horizontal drag moves currentValue (0 down to -1800, the list's overflow); smoothValue eases after it.
    void Update()
    {
        // On press, startValue stores the pointer minus the current offset, so the drag resumes
        // from where the list already is instead of jumping.
        if (Input.GetMouseButtonDown(0))
            startValue = Input.mousePosition.x - currentValue;
        else if (Input.GetMouseButton(0))
            currentValue = Mathf.Clamp(Input.mousePosition.x - startValue, -1800f, 0f);
        // This closes 8×deltaTime of the gap each frame, which at 60 fps is about 13% of the
        // remaining distance.
        smoothValue = Mathf.Lerp(smoothValue, currentValue, Time.deltaTime * 8f);
    }
}
