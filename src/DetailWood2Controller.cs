/*
 * Sets up a close-up holding two pickups, a key and a driver, plus a close button. Each pickup
 * grants its item through GameManager, saves a flag of the same name, shows its tap text and then
 * hides the object through ChangeImagesByFlag. ChangeImagesByFlag also hides items that were
 * already taken when the view opens.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailWood2Controller : LayoutController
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

                ClickEvent.SetOnClickEvent(roomGO["Key"], delegate
                {
                        GetItemKey();
                });

                ClickEvent.SetOnClickEvent(roomGO["Driver"], delegate
                {
                        GetItemDriver();
                });

                ChangeImagesByFlag();

                yield return null;
        }

        private void ChangeImagesByFlag()
        {
                if (UserData.GetFlag("GetItemKey") == true)
                {
                        roomGO["Key"].SetActive(false);
                }

                if (UserData.GetFlag("GetItemDriver") == true)
                {
                        roomGO["Driver"].SetActive(false);
                }
        }

        private void GetItemKey()
        {
                // A refused pickup (ItemMax set) leaves the key's flag unset and the key visible
                // for another try.
                if (UserData.GetFlag("ItemMax") == true)
                {
                        gameManager.IsItemMax();
                        return;
                }
                gameManager.GetItem(10);
                UserData.SetFlag("GetItemKey", true);

                gameManager.ShowTapText("GetItemKey");
                ChangeImagesByFlag();
        }

        private void GetItemDriver()
        {
                if (UserData.GetFlag("ItemMax") == true)
                {
                        gameManager.IsItemMax();
                        return;
                }
                // Item 7 is what UseItemDriver in the stump view requires to remove the screw.
                gameManager.GetItem(7);
                UserData.SetFlag("GetItemDriver", true);

                gameManager.ShowTapText("GetItemDriver");
                ChangeImagesByFlag();
        }
}
