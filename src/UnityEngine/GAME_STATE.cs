using UnityEngine;

namespace UnityEngine
{
/// <summary>
/// The screens and phases that GameManager registers a handler for; GameStates runs the current one each GUI frame.
/// </summary>
public enum GAME_STATE
{
    AVATAR_SELECTION                        ,
    MENU_SELECTION                          ,
    QUICK_MATCH                             ,
    COURT_SELECTION                         ,
    LOADING                                 ,
    TOUR_TEAM                               ,
    TOUR_MATCH                              ,
    TOUR_INFO                               ,
    STORE                                   ,
    SETTINGS                                ,
    INGAME                                  ,
    PAUSEMENU
}
}
