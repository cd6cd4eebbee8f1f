/*
 * Drives the room with the stone plate, a tree and CatGod. The plate and tree open close-ups, and
 * CatGod takes item 11 to start BallAnimation's Shine animation; every click is ignored while
 * gameManager.isAnimation is set. GetItemBlueBall is public and not called in this class. It swaps
 * item 11 for item 17 and sets GetItemBlueBall, after which BallAnimation stays hidden and CatGod
 * only shows its after text.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Room11Controller : LayoutController
{
        private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

        private GameManager gameManager;

        public override IEnumerator OnActiveLayout()
        {
                UserData.isDetail = false;
                ObjectController.GetAllGameObject(gameObject);
                roomGO = ObjectController.ObjectGO;

                gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

                gameManager.SetArrow("L");

                ClickEvent.SetOnClickEvent(roomGO["StonePlate"], delegate
                {
                        if (gameManager.isAnimation == true)
                        {
                                return;
                        }

                        gameManager.ShowDetail("StonePlate");
                });

                ClickEvent.SetOnClickEvent(roomGO["Wood"], delegate
                {
                        if (gameManager.isAnimation == true)
                        {
                                return;
                        }

                        gameManager.ShowDetail("Wood2");
                });

                ClickEvent.SetOnClickEvent(roomGO["CatGod"], delegate
                {
                        if (gameManager.isAnimation == true)
                        {
                                return;
                        }

                        UseItemBlackBall();
                });

                ChangeImagesByFlag();

                yield return null;
        }

        private void ChangeImagesByFlag()
        {
                if (UserData.GetFlag("GetItemBlueBall") == true)
                {
                        roomGO["BallAnimation"].SetActive(false);
                }
        }

        private void UseItemBlackBall()
        {
                // This is checked first, so once the blue ball is held, CatGod shows the same text
                // whatever item is selected.
                if (UserData.GetFlag("GetItemBlueBall") == true)
                {
                        gameManager.ShowTapText("UseItemBlackBallGodAfter");
                        return;
                }

                // Item 11 is the one GetItemBlackBall grants in Room1Controller.
                if (UserData.selectedItem != 11)
                {
                        gameManager.ShowTapText("UseItemBlackBallGodBefore");
                }
                else
                {
                        // The flag is saved before the animation starts, and item 11 stays in the
                        // inventory until GetItemBlueBall removes it.
                        UserData.SetFlag("UseItemBlackBall", true);

                        gameManager.ShowTapText("UseItemBlackBallGod");
                        roomGO["BallAnimation"].SetActive(true);
                        roomGO["BallAnimation"].GetComponent<Animator>().SetTrigger("Shine");
                }
        }

        public void GetItemBlueBall()
        {
                // LostItem runs first; the ItemMax check then decides whether item 17 is granted
                // and the flag saved.
                gameManager.LostItem(11);

                if (UserData.GetFlag("ItemMax") == true)
                {
                        gameManager.IsItemMax();
                        return;
                }

                gameManager.GetItem(17);
                UserData.SetFlag("GetItemBlueBall", true);

                gameManager.ShowTapText("GetItemBlueBall");
                ChangeImagesByFlag();
        }
}
