/*
 * Sets up a close-up whose only interaction is the close button, which calls HideDetail. It
 * follows the same opening sequence as the other close-ups and ends by calling ChangeImagesByFlag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailWoodController : LayoutController
{
        private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

        private GameManager gameManager;

        public override IEnumerator OnActiveLayout()
        {
                // isDetail is set true by every close-up and false by the room views.
                UserData.isDetail = true;
                ObjectController.GetAllGameObject(gameObject);
                roomGO = ObjectController.ObjectGO;

                gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

                gameManager.SetArrow("");

                ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], delegate
                {
                        gameManager.HideDetail();
                });

                ChangeImagesByFlag();

                yield return null;
        }

        private void ChangeImagesByFlag()
        {
        }
}
