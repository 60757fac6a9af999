/*
 * Draws the store on each GUI call: the title, the coin count, and one text button per SKU, where
 * a tap plays sound 5 and starts that purchase through GoogleIAB. Back returns to PreviousScreen,
 * in the menu state if that screen was the menu and in the tournament-match state otherwise.
 */
using System.Collections.Generic;
using UnityEngine;

public class StoreSelection : MonoBehaviour
{
    static StoreSelection _instance = null;
    public static StoreSelection Instance { get { if (_instance == null) { _instance = FindObjectOfType(typeof(StoreSelection)) as StoreSelection; } return _instance; } set { _instance = value; } }

    public void UpdateUIScene()
    {
        UIController ui = UIController.Instance;
        UIController.Title("STORE");
        UIController.Coins();
        List<string> skus = MTSInApps.Instance.allSkus;
        for (int i = 0; i < skus.Count; i++)
        {
            // Rows step 110 down from y 180, so the third SKU sits at y 400.
            if (UIController.Button(390, 180 + i * 110, 500, 90, skus[i].ToUpper()))
            {
                SoundController.Instance.playSound(5);
                GoogleIAB.purchaseProduct(skus[i]);
            }
        }
        UIController.Back(gameObject, ui.PreviousScreen, ui.PreviousScreen == ui.MenuSelection ? GAME_STATE.MENU_SELECTION : GAME_STATE.TOUR_MATCH);
    }
}
