/*
 * Drives the room with the soil patch, the birds and the bean tree. Soil and BirdParent2 open
 * close-ups, and the other two birds only show text. All four stop responding once
 * StartBeanTreeAnimation is set by the soil view's nutrient step. If the room opens after the
 * nutrient was used but before GrowUpBeanTree is saved, the tree's GrowUp animation is triggered;
 * once that flag is set, ChangeImagesByFlag swaps in the grown tree and removes the birds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Room10Controller : LayoutController
{
        private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

        private GameManager gameManager;
        public override IEnumerator OnActiveLayout()
        {
                UserData.isDetail = false;
                ObjectController.GetAllGameObject(gameObject);
                roomGO = ObjectController.ObjectGO;

                gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

                gameManager.SetArrow("BR");

                ClickEvent.SetOnClickEvent(roomGO["Soil"], delegate
                {
                        if (UserData.GetFlag("StartBeanTreeAnimation") == true)
                        {
                                return;
                        }
                        // The soil close-up is also closed off once the nutrient is used, even if
                        // StartBeanTreeAnimation is not set.
                        if (UserData.GetFlag("UseItemNutrient") == true)
                        {
                                return;
                        }

                        gameManager.ShowDetail("Soil");
                });

                ClickEvent.SetOnClickEvent(roomGO["BirdParent2"], delegate
                {
                        if (UserData.GetFlag("StartBeanTreeAnimation") == true)
                        {
                                return;
                        }
                        gameManager.ShowDetail("BirdParent");
                });

                ClickEvent.SetOnClickEvent(roomGO["BirdChild"], delegate
                {
                        if (UserData.GetFlag("StartBeanTreeAnimation") == true)
                        {
                                return;
                        }
                        gameManager.ShowTapText("OnClickBirdGround");
                });

                ClickEvent.SetOnClickEvent(roomGO["BirdParent1"], delegate
                {
                        if (UserData.GetFlag("StartBeanTreeAnimation") == true)
                        {
                                return;
                        }
                        gameManager.ShowTapText("OnClickBirdTree");
                });

                // アイテムを使ったら成長
                if (UserData.GetFlag("UseItemNutrient") == true && UserData.GetFlag("GrowUpBeanTree") == false)
                {
                        // This trigger fires on every entry to the room while UseItemNutrient is
                        // set and GrowUpBeanTree is not.
                        roomGO["BeanTreeObject"].GetComponent<Animator>().SetTrigger("GrowUp");
                }

                ChangeImagesByFlag();

                yield return null;
        }

        public void ChangeImagesByFlag()
        {
                if (UserData.GetFlag("UseItemSeed") == true)
                {
                        roomGO["SoilSprout"].SetActive(true);
                }
                // This is checked after the seed flag, so the nutrient wins: with both flags set,
                // the sprout ends up hidden.
                if (UserData.GetFlag("UseItemNutrient") == true)
                {
                        roomGO["SoilSprout"].SetActive(false);
                }

                if (UserData.GetFlag("GrowUpBeanTree") == true)
                {
                        // GrowUpBeanTree replaces BeanTreeObject with BeanTreeAfter and removes
                        // BirdParent1 and BirdChild.
                        roomGO["BirdParent1"].SetActive(false);
                        roomGO["BirdChild"].SetActive(false);

                        roomGO["BeanTreeObject"].SetActive(false);
                        roomGO["BeanTreeAfter"].SetActive(true);
                }
        }
}
