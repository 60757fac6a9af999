/*
 * Names nineteen sound clips as int values 0 to 18 in declaration order, with BG at 0 as the
 * default.
 */
using UnityEngine;

namespace UnityEngine
{
public enum SOUND_CLIP
{
    BG                                      ,
    BUTTON_CLICK                            ,
    TWEEN_SOUND                             ,
    POINTS                                  ,
    TYPE                                    ,
    MENU_BG                                 ,
    BALL_HIT_1                              ,
    POPUP_SOUND                             ,
    PAGE_SWIPE                              ,
    TITLE_SOUND                             ,
    CROUD                                   ,
    WHISTLE_START                           ,
    LOGO_END                                ,
    LOGO_START                              ,
    /// <summary>
    /// CROWD_BG_1 to CROWD_BG_3 are 14 to 16, so CROWD_BG_1 + k reaches the k-th next one while the
    /// run stays unbroken.
    /// </summary>
    CROWD_BG_1                              ,
    CROWD_BG_2                              ,
    CROWD_BG_3                              ,
    SET_LOST                                ,
    SET_FINISH                              
}
}
