/*
 * Four states numbered 0 to 3, with NONE at 0 as the default value.
 */
using UnityEngine;

namespace UnityEngine
{
public enum LEANTWEEN_STATES
{
    NONE,
    SCORE_BOARD_IN,
    GAME_SET_IN,
    SHOW_SET_POINT
}
}
