/*
 * Lists seven in-game phases as int values 0 to 6 in declaration order, with SHOW_GROUND_STATE at
 * 0 as the default.
 */
using UnityEngine;

namespace UnityEngine
{
public enum INGAME_STATES
{
    SHOW_GROUND_STATE                       ,
    TUTORIAL_STATE                          ,
    TUTORIAL_COMPLETE                       ,
    SERVICE_STATE                           ,
    IN_GAME                                 ,
    SHOW_SET                                ,
    DECISION_STATE                          
}
}
