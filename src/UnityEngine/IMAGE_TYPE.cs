/*
 * Lists named entries, grouped by BTN_, TEX_ and SPRITE_ prefixes, as one int-backed enum with no
 * explicit values. Each member's number is therefore its place in the list counted from zero.
 * Numbered names sit in unbroken runs, so the order of declaration is what fixes every value.
 */
using UnityEngine;

namespace UnityEngine
{
public enum IMAGE_TYPE
{
    /// <summary>
    /// NONE is 0, the default of any IMAGE_TYPE field or array slot that is never assigned, so it
    /// also serves as the empty value.
    /// </summary>
    NONE                                ,
    /// <summary>
    /// BTN_NO_NORMAL is 1, and each later member is one more than the one above it. Inserting or
    /// removing a line renumbers everything below it, which matters if any value is saved or used
    /// as an index.
    /// </summary>
    BTN_NO_NORMAL                       ,
    BTN_YES_NORMAL                      , 
    BTN_BACK_NORMAL                     , 
    BTN_FB_NORMAL                       , 
    BTN_SS_SHARE                        ,
    BTN_SHARE_I                         ,
    BTN_SS_CONTINUE                     ,
    BTN_WHATSAPP_NORMAL                 ,
    BTN_CONTINUE                        ,
    BTN_PLUS_NORMAL                     ,
    BTN_ENTRY_FEE                       ,
    BTN_OK                              ,
    BTN_CLOSE                           ,
    BTN_CLOSE_ACTIVE                    ,
    CRE_01                              , 
    CRE_02                              ,
    CRE_03                              ,
    TEX_LOADING                         , 
    TEX_LOAD_BG                         , 
    TEX_LOAD_FILL                       , 
    TEX_M_S_BG                          , 
    /// <summary>
    /// TEX_DRESS_1 is 22 and TEX_DRESS_10 is 31. Because the run is unbroken, TEX_DRESS_1 + (n - 1)
    /// gives TEX_DRESS_n, but only while no member is placed inside it.
    /// </summary>
    TEX_DRESS_1                         , 
    TEX_DRESS_2                         , 
    TEX_DRESS_3                         , 
    TEX_DRESS_4                         , 
    TEX_DRESS_5                         , 
    TEX_DRESS_6                         , 
    TEX_DRESS_7                         , 
    TEX_DRESS_8                         , 
    TEX_DRESS_9                         , 
    TEX_DRESS_10                        , 
    /// <summary>
    /// TEX_CON_01 is 32, directly after TEX_DRESS_10, and the run ends with TEX_CON_10 at 41.
    /// </summary>
    TEX_CON_01                          , 
    TEX_CON_02                          ,
    TEX_CON_03                          ,
    TEX_CON_04                          ,
    TEX_CON_05                          ,
    TEX_CON_06                          ,
    TEX_CON_07                          ,
    TEX_CON_08                          ,
    TEX_CON_09                          ,
    TEX_CON_10                          ,
    /// <summary>
    /// TEX_TOUR_1 to TEX_TOUR_10 are 42 to 51. TEX_TOUR_LOCK follows at 52 and is not part of the
    /// numbered run.
    /// </summary>
    TEX_TOUR_1                          , 
    TEX_TOUR_2                          , 
    TEX_TOUR_3                          , 
    TEX_TOUR_4                          , 
    TEX_TOUR_5                          , 
    TEX_TOUR_6                          , 
    TEX_TOUR_7                          , 
    TEX_TOUR_8                          , 
    TEX_TOUR_9                          , 
    TEX_TOUR_10                         ,
    TEX_TOUR_LOCK                       ,
    /// <summary>
    /// TEX_AVATAR_01 to TEX_AVATAR_10 are 53 to 62.
    /// </summary>
    TEX_AVATAR_01                       ,
    TEX_AVATAR_02                       ,
    TEX_AVATAR_03                       ,
    TEX_AVATAR_04                       ,
    TEX_AVATAR_05                       ,
    TEX_AVATAR_06                       ,
    TEX_AVATAR_07                       ,
    TEX_AVATAR_08                       ,
    TEX_AVATAR_09                       ,
    TEX_AVATAR_10                       ,
    /// <summary>
    /// These four come in NORMAL and ACTIVE pairs, and each ACTIVE member is one above its NORMAL
    /// one, as with 63 and 64.
    /// </summary>
    TEX_CS_1_NORMAL                     ,
    TEX_CS_1_ACTIVE                     ,
    TEX_CS_3_NORMAL                     ,
    TEX_CS_3_ACTIVE                     ,
    TEX_ACCRACY_POINT                   ,
    TEX_COURT_2                         , 
    TEX_COURT_2_LOCK                    ,
    TEX_COURT_3                         ,
    TEX_COURT_3_LOCK                    ,
    TEX_BLK_STRIP                       ,
    TEX_FADE_BG                         , 
    TEX_PAUSE_BG                        ,
    BTN_PAUSE_NORMAL                    ,
    BTN_RESUME_NORMAL                   , 
    BTN_RESTART_NORMAL                  , 
    BTN_P_M_GAME_NORMAL                 , 
    BTN_P_MENU_NORMAL                   ,
    TEX_MUSIC_ON                        ,
    TEX_MUSIC_OFF                       ,
    TEX_SOUND_OFF                       ,
    TEX_SOUND_ON                        , 
    TEX_ACC_BAR_BG                      ,
    TEX_SCORE_BOARD_BG                  , 
    TEX_SER_BALL                        ,
    TEX_SET_WINDOW_BG                   ,
    TEX_SET_WIN                         ,
    TEX_SET_QM                          ,
    TEX_SET_TOUR                        ,
    TEX_STADIUM1                        ,
    TEX_STADIUM2                        ,
    TEX_STADIUM3                        ,
    TEX_QM_WIN_BG                       ,
    TEX_QM_LOSE                         , 
    TEX_TOUR_GLOW                       ,
    TEX_TM_WIN_BG                       ,
    TEX_TM_LOSS_BG                      ,
    TEX_RATE_US_BG                      , 
    TEX_TOUR_LEVEL_01                   ,
    TEX_TOUR_LEVEL_02                   ,
    TEX_TOUR_LEVEL_03                   ,
    TEX_TOUR_LEVEL_04                   , 
    /// <summary>
    /// TEX_MESSAGE_1 to TEX_MESSAGE_11 are 104 to 114.
    /// </summary>
    TEX_MESSAGE_1                       ,
    TEX_MESSAGE_2                       ,
    TEX_MESSAGE_3                       ,
    TEX_MESSAGE_4                       ,
    TEX_MESSAGE_5                       ,
    TEX_MESSAGE_6                       ,
    TEX_MESSAGE_7                       ,
    TEX_MESSAGE_8                       ,
    TEX_MESSAGE_9                       ,
    TEX_MESSAGE_10                      ,  
    TEX_MESSAGE_11                      ,
    TEX_TUTORIAL                        ,
    TEX_TUTORIAL_HIT                    ,
    TEX_TUTORIAL_HIT_1                  ,
    TEX_TUTORIAL_PASS                   ,
    TEX_TUTORIAL_COMPLETE               ,
    /// <summary>
    /// TEX_TUTORIAL_HINT is 120, so SPRITE_FLAG below it is 121, the highest value. Casting any int
    /// outside 0 to 121 to IMAGE_TYPE still compiles and yields a value with no name.
    /// </summary>
    TEX_TUTORIAL_HINT                   ,

    // ::: Sprites
    SPRITE_FLAG                             
};
}
