/*
 * Runs the soil close-up as a dig-and-plant sequence. The shovel item digs the hole in up to three
 * steps, the seed item is planted once the hole is at full depth, and the nutrient item is applied
 * to the sprout. Progress lives in saved data (the dig count under shovelUseCount_Soil and the
 * UseItemSeed and UseItemNutrient flags), and tapCount mirrors the dig count. ChangeImagesByFlag
 * redraws the hole, sprout and glitter from that data after each step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailSoilController : LayoutController
{
        private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

        private GameManager gameManager;

        private AtlasSprite atlasSprite;

        private int tapCount;

        public override IEnumerator OnActiveLayout()
        {
                UserData.isDetail = true;
                ObjectController.GetAllGameObject(gameObject);
                roomGO = ObjectController.ObjectGO;

                gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

                atlasSprite = new AtlasSprite("Images/Room10_Texture");

                gameManager.SetArrow("");

                ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], delegate
                {
                        gameManager.HideDetail();
                });

                ClickEvent.SetOnClickEvent(roomGO["SoilBase"], delegate
                {
                        UseItemShovel_Soil();
                }, true);

                ClickEvent.SetOnClickEvent(roomGO["SoilHole"], delegate
                {
                        // At three digs a tap on the hole switches from digging to planting; below
                        // three it tries another dig. UseItemSeed does not check the count itself,
                        // so this branch is what keeps planting behind full depth.
                        if (UserData.GetInt("shovelUseCount_Soil") != 3)
                        {
                                UseItemShovel_Soil();
                        }
                        else
                        {
                                UseItemSeed();
                        }
                });

                ClickEvent.SetOnClickEvent(roomGO["SoilSprout"], delegate
                {
                        UseItemNutrient();
                });

                // tapCount is loaded before the first redraw, so reopening the view shows the hole
                // at its saved depth.
                tapCount = UserData.GetInt("shovelUseCount_Soil");

                ChangeImagesByFlag();

                yield return null;
        }

        private void ChangeImagesByFlag()
        {
                if (tapCount >= 1)
                {
                        roomGO["SoilHole"].SetActive(true);
                        // The hole sprite is picked by depth, so a count of 2 loads
                        // Detail_SoilHole2; a count of 0 skips this block and leaves the hole as
                        // the layout has it.
                        roomGO["SoilHole"].GetComponent<SpriteRenderer>().sprite = atlasSprite.GetSprite("Detail_SoilHole" + tapCount);
                }

                if (UserData.GetFlag("UseItemSeed") == true)
                {
                        roomGO["SoilSprout"].SetActive(true);
                }
                if (UserData.GetFlag("UseItemNutrient") == true)
                {
                        roomGO["SoilGlitter"].SetActive(true);
                }
        }

        private void UseItemShovel_Soil()
        {
                // Item 18 is the one GetItemShovel grants in the stump view. Without it, the hint
                // text shows only before the first dig; after that, taps with a wrong item are
                // ignored silently.
                if (UserData.selectedItem != 18)
                {
                        if (tapCount >= 1)
                        {
                                return;
                        }
                        gameManager.ShowTapText("UseItemShovel_Soil");
                        return;
                }

                // Three is the maximum depth: once it is reached, further shovel taps change
                // nothing.
                if (tapCount == 3)
                {
                        return;
                }
                // The count is saved right away; going from 1 to 2 stores 2, and the redraw then
                // shows Detail_SoilHole2.
                tapCount++;
                UserData.SetInt("shovelUseCount_Soil", tapCount);


                Sound.PlaySE("Dig_in");
                ChangeImagesByFlag();
        }

        private void UseItemSeed()
        {
                // Item 8 is the one GetItemSeed grants in the stump view; any other selection is
                // ignored without feedback.
                if (UserData.selectedItem != 8)
                {
                        return;
                }
                gameManager.UseItem(true);
                UserData.SetFlag("UseItemSeed", true);
                gameManager.ShowTapText("UseItemSeed");
                Sound.PlaySE("Dig_in");
                ChangeImagesByFlag();
        }

        private void UseItemNutrient()
        {
                if (UserData.selectedItem != 12)
                {
                        return;
                }
                gameManager.UseItem(true);
                UserData.SetFlag("UseItemNutrient", true);
                // Besides UseItemNutrient, this flag is saved here; Room10Controller reads both to
                // block its clicks and to trigger the bean tree's GrowUp animation.
                UserData.SetFlag("StartBeanTreeAnimation", true);
                gameManager.ShowTapText("UseItemNutrient");
                ChangeImagesByFlag();
        }
}
