/*
 * Lists fifteen player states as int values 0 to 14 in declaration order, with IDLE at 0 as the
 * default of any unassigned field.
 */
using UnityEngine;

namespace UnityEngine
{
public enum PLAYER_STATES
{    
    IDLE                                ,
    IDLE_INGAME                         ,

    /// <summary>
    /// The blank line above does not break the numbering, so SERVICE_IDLE is 2.
    /// </summary>
    SERVICE_IDLE                        ,
    SERVICE                             ,
    WALK                                ,
    WALK_SERVICETIME                    ,
    UPPER_HITS                          ,
    LOWER_HITS                          ,
    CELEBRATION                         ,
    WARM_UP_JUMP                        ,
    WARM_UP_HAND                        ,
    WARM_UP_LEG                         ,
    UPPER_PASS                          ,
    LOWER_PASS                          ,
    WARM_UP
    
}
}
