/*
 * Builds the menu scene: a GameManager root carrying the popup, sound, UI and achievement
 * components, a BGSound child for music, one inactive child per menu screen stored in
 * UIController's fields, and a separate MenuUI backdrop object. Only the avatar screen is switched
 * on, so it is the first to show. The roots come from Make without a parent and start inactive
 * until the last two lines.
 */
using UnityEngine;

public static partial class Scenes
{
    static void BuildMenu()
    {
        GameObject root = Make("GameManager");
        GameManager gm = root.AddComponent<GameManager>();
        root.AddComponent<PopUpManager>();
        root.AddComponent<SoundController>();
        UIController ui = root.AddComponent<UIController>();
        root.AddComponent<PlayGSHandler>();
        AchivementHandler ah = root.AddComponent<AchivementHandler>();
        // Written by reflection; the two arrays pair by index, twelve entries each, so entry 4
        // pairs task 25 with reward 1000.
        Set(ah, "achivementTask", new int[] { 5, 10, 100, 50, 25, 50, 500, 250, 100, 200, 2000, 1000 });
        Set(ah, "achivementReward", new int[] { 500, 500, 500, 500, 1000, 1000, 1000, 1000, 2500, 2500, 2500, 2500 });
        gm.BGSoundTransform = Make("BGSound", root.transform).transform;
        gm.BGSoundTransform.gameObject.AddComponent<BGSoundController>();
        ui.AvatarSelection = Screen<AvatarSelection>(root);
        ui.MenuSelection = Screen<MenuSelection>(root);
        ui.QuickMatchSelection = Screen<QuickMatchSelection>(root);
        ui.CourtSelection = Screen<CourtSelection>(root);
        ui.TourTeamSelection = Screen<TourTeamSelection>(root);
        ui.TourMatchSelection = Screen<TourMatchSelection>(root);
        ui.TourInfoSelection = Screen<TourInfoSelection>(root);
        ui.StoreSelection = Screen<StoreSelection>(root);
        ui.SettingSelection = Screen<SettingSelection>(root);
        // As a child of the tour match screen, the swipe control is active in the hierarchy only
        // while that screen is.
        Make("SwipeManager", ui.TourMatchSelection.transform).AddComponent<SwipeControl>();
        ui.AvatarSelection.SetActive(true);
        GameObject menu = Make("MenuUI");
        menu.AddComponent<MenuUI>();
        root.SetActive(true);
        menu.SetActive(true);
    }

    // One child per screen, named like its class, inactive.
    static GameObject Screen<T>(GameObject root) where T : Component, new()
    {
        // Make leaves a child active because it has a parent; the SetActive(false) after
        // AddComponent hides the screen until it is switched on.
        GameObject g = Make(typeof(T).Name, root.transform);
        g.AddComponent<T>();
        g.SetActive(false);
        return g;
    }
}
