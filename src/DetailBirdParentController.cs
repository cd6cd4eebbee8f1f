/*
 * Builds the close-up of the bird nest. It wires clicks for the close button, a yellow ball pickup
 * and the nest, then hides the ball if its saved flag shows it was already taken. The same
 * ChangeImagesByFlag refresh runs when the view opens and right after a pickup, so the view
 * follows the saved flags.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailBirdParentController : LayoutController
{
        private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

        private GameManager gameManager;
        public override IEnumerator OnActiveLayout()
        {
                UserData.isDetail = true;
                // ObjectGO is read only after GetAllGameObject has run on this layout's object;
                // every handler below looks its objects up by name in roomGO.
                ObjectController.GetAllGameObject(gameObject);
                roomGO = ObjectController.ObjectGO;

                gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
                gameManager.SetArrow("");

                ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], delegate
                {
                        gameManager.HideDetail();
                });

                ClickEvent.SetOnClickEvent(roomGO["YellowBall"], delegate
                {
                        GetItemYellowBall();
                });

                ClickEvent.SetOnClickEvent(roomGO["NestBase"], delegate
                {
                        gameManager.ShowTapText("OnClickBirdFamily");
                });

                ChangeImagesByFlag();

                yield return null;
        }

        private void ChangeImagesByFlag()
        {
                if (UserData.GetFlag("GetItemYellowBall") == true)
                {
                        roomGO["YellowBall"].SetActive(false);
                }
        }

        private void GetItemYellowBall()
        {
                // When ItemMax is set the pickup is refused: no item is granted, no flag is saved,
                // and the ball stays visible so it can be tapped again later.
                if (UserData.GetFlag("ItemMax") == true)
                {
                        gameManager.IsItemMax();
                        return;
                }
                gameManager.GetItem(13);
                UserData.SetFlag("GetItemYellowBall", true);

                gameManager.ShowTapText("GetItemYellowBall");
                ChangeImagesByFlag();
        }
}
