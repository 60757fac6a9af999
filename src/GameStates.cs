/*
 * Maps each GAME_STATE to a handler and runs the handler of currentState; GUIManager calls
 * UpdateCurrentState on every GUI pass, so switching screens is a change of currentState. A state
 * with no registered handler draws nothing.
 */
using System.Collections.Generic;
using UnityEngine;

public static class GameStates
{
    static Dictionary<GAME_STATE, GameManager.CurrentState> states = new Dictionary<GAME_STATE, GameManager.CurrentState>();

    public static GAME_STATE currentState;
    // The state that the next SetToNextScreen switches to; callers set it first.
    public static GAME_STATE setCurrentState;

    public static void RegisterStates(GAME_STATE state, GameManager.CurrentState handler)
    {
        // Registering the same state again replaces the earlier handler.
        states[state] = handler;
    }

    public static void SetCurrentStateTO(GAME_STATE state)
    {
        currentState = state;
    }

    public static void UpdateCurrentState()
    {
        GameManager.CurrentState handler;
        if (states.TryGetValue(currentState, out handler))
        {
            handler();
        }
    }
}
