/*
 * Drives the lake room. The tree opens the Wood close-up, and the lake and its shadow show hints
 * or take item 3. Once UseItemFishingRodLake is set, UMAafter replaces UMAObject and the shadow,
 * and tapping UMAafter moves to room 1. All four click handlers do nothing while
 * gameManager.isAnimation is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Room2Controller : LayoutController
{
        private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

        private GameManager gameManager;
        public override IEnumerator OnActiveLayout()
        {
                UserData.isDetail = false;
                ObjectController.GetAllGameObject(gameObject);
                roomGO = ObjectController.ObjectGO;

                gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

                gameManager.SetArrow("R");

                ClickEvent.SetOnClickEvent(roomGO["UMAafter"], delegate
                {
                        if (gameManager.isAnimation == true)
                        {
                                return;
                        }

                        // The room number is stored in UserData before ChangeRoom is called with
                        // it.
                        UserData.nowRoomNumber = 1;
                        gameManager.ChangeRoom(UserData.nowRoomNumber);
                });


                ClickEvent.SetOnClickEvent(roomGO["Wood"], delegate
                {
                        if (gameManager.isAnimation == true)
                        {
                                return;
                        }

                        gameManager.ShowDetail("Wood");
                });

                ClickEvent.SetOnClickEvent(roomGO["LakeShadow"], delegate
                {
                        if (gameManager.isAnimation == true)
                        {
                                return;
                        }

                        UseItemFishingRodLake();
                });

                ClickEvent.SetOnClickEvent(roomGO["Lake"], delegate
                {
                        if (gameManager.isAnimation == true)
                        {
                                return;
                        }

                        // Once the fishing flag is set, the lake itself stops showing its hint.
                        if (UserData.GetFlag("UseItemFishingRodLake") == true)
                        {
                                return;
                        }

                        gameManager.ShowTapText("OnClickLake");
                });

                ChangeImagesByFlag();

                yield return null;
        }

        public void ChangeImagesByFlag()
        {
                if (UserData.GetFlag("UseItemFishingRodLake") == true)
                {
                        roomGO["UMAObject"].SetActive(false);
                        roomGO["UMAafter"].SetActive(true);
                        roomGO["LakeShadow"].SetActive(false);
                }
        }

        private void UseItemFishingRodLake()
        {
                // Without item 3, the shadow gives the same OnClickLake hint as the lake.
                if (UserData.selectedItem != 3)
                {
                        gameManager.ShowTapText("OnClickLake");
                }
                else
                {
                        gameManager.UseItem(false);

                        // The sound plays at once and the Move trigger follows one second later
                        // through Invoke by method name, so StartUMAAnimation must keep its name.
                        // No flag is saved in this method; the UMAafter swap in ChangeImagesByFlag
                        // waits for UseItemFishingRodLake.
                        Sound.PlaySE("water_drop", 1f);
                        Invoke("StartUMAAnimation", 1f);
                }
        }

        private void StartUMAAnimation()
        {
                roomGO["UMAObject"].GetComponent<Animator>().SetTrigger("Move");
        }


}
