/*
 * Runs the tree-stump close-up as a chain of steps. The player takes the shovel, removes the screw
 * with the driver item, opens the cover, then takes the seed the cover hides. Each step saves a
 * flag, and ChangeImagesByFlag rebuilds what is visible from those flags, both when the view opens
 * and after every step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class DetailStumpController : LayoutController
{
        private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

        private GameManager gameManager;
        public override IEnumerator OnActiveLayout()
        {
                UserData.isDetail = true;
                ObjectController.GetAllGameObject(gameObject);
                roomGO = ObjectController.ObjectGO;

                gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

                gameManager.SetArrow("");

                ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], delegate
                {
                        gameManager.HideDetail();
                });

                ClickEvent.SetOnClickEvent(roomGO["Shovel"], delegate
                {
                        GetItemShovel();
                });

                ClickEvent.SetOnClickEvent(roomGO["Screw"], delegate
                {
                        UseItemDriver();
                });

                ClickEvent.SetOnClickEvent(roomGO["Cover"], delegate
                {
                        OnClickCover();
                });

                ClickEvent.SetOnClickEvent(roomGO["Seed"], delegate
                {
                        GetItemSeed();
                });

                ChangeImagesByFlag();

                yield return null;
        }
        private void ChangeImagesByFlag()
        {
                if (UserData.GetFlag("GetItemShovel") == true)
                {
                        roomGO["Shovel"].SetActive(false);
                }

                if (UserData.GetFlag("UseItemDriver") == true)
                {
                        roomGO["Screw"].SetActive(false);
                }

                // Opening the cover activates the seed, and the GetItemSeed check below hides it
                // again. Because of this order, a taken seed stays hidden even though the cover
                // flag still activates it first.
                if (UserData.GetFlag("OnClickCover") == true)
                {
                        roomGO["Cover"].SetActive(false);
                        roomGO["Seed"].SetActive(true);
                }

                if (UserData.GetFlag("GetItemSeed") == true)
                {
                        roomGO["Seed"].SetActive(false);
                }
        }

        private void GetItemShovel()
        {
                // With ItemMax set, IsItemMax is shown and nothing changes, so the shovel remains
                // to be picked up later.
                if (UserData.GetFlag("ItemMax") == true)
                {
                        gameManager.IsItemMax();
                        return;
                }
                // Item 18 is what UseItemShovel_Soil in the soil view checks for.
                gameManager.GetItem(18);
                UserData.SetFlag("GetItemShovel", true);

                gameManager.ShowTapText("GetItemShovel");
                ChangeImagesByFlag();
        }

        private void UseItemDriver()
        {
                // Item 7 is the one GetItemDriver grants in the Wood2 view. Without it selected, a
                // hint is shown and the screw stays in place.
                if (UserData.selectedItem != 7)
                {
                        gameManager.ShowTapText("UseItemDriverBefore");
                        return;
                }
                gameManager.UseItem(true);
                UserData.SetFlag("UseItemDriver", true);

                Sound.PlaySE("driver");
                ChangeImagesByFlag();
        }

        private void OnClickCover()
        {
                // The cover ignores taps until the screw is out, so the seed cannot be reached
                // before UseItemDriver has succeeded.
                if (UserData.GetFlag("UseItemDriver") != true)
                {
                        return;
                }
                UserData.SetFlag("OnClickCover", true);
                ChangeImagesByFlag();
        }

        private void GetItemSeed()
        {
                if (UserData.GetFlag("ItemMax") == true)
                {
                        gameManager.IsItemMax();
                        return;
                }
                // Item 8 is the one UseItemSeed checks for in the soil view. The tap text key here
                // is GetItemPlantSeeds, which differs from the flag name.
                gameManager.GetItem(8);
                UserData.SetFlag("GetItemSeed", true);

                gameManager.ShowTapText("GetItemPlantSeeds");
                ChangeImagesByFlag();
        }
}
