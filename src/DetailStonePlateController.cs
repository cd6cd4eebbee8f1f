/*
 * Runs a four-plate flower puzzle in a close-up. Each of plates 1 to 4 cycles through states 0 to
 * 5 on tap, and each tap is saved through UserData. The OK button compares the plates with a fixed
 * answer. A match sets R11StonePlateQuestClear, which stops plate taps, hides OK and shows the
 * opened object; a miss shows a failure text and sets every plate back to 0. A gold flower pickup
 * sits alongside with its own flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailStonePlateController : LayoutController
{
        private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

        private GameManager gameManager;

        private AtlasSprite atlasSprite;

        /// <summary>
        /// Indexes 1 to 4 hold the plate states. Index 0 is never written by the loops or by taps
        /// and stays 0, which matches correctAnswer[0], so the check can walk all five slots.
        /// </summary>
        private int[] answer = new int[5];
        /// <summary>
        /// Target states for plates 1 to 4 are 4, 2, 1 and 5.
        /// </summary>
        private int[] correctAnswer = { 0, 4, 2, 1, 5 };
        /// <summary>
        /// Colour names by plate number. Each name is combined with the plate's state into a sprite
        /// name, such as FlowerBlue2 for plate 2 in state 2.
        /// </summary>
        private string[] plateColor = { "", "Red", "Blue", "Purple", "Yellow" };

        /// <summary>
        /// Set false by a failed check and restored to true by the Reset call that follows it, so
        /// each check starts from true.
        /// </summary>
        private bool isEqual = true;
        public override IEnumerator OnActiveLayout()
        {
                UserData.isDetail = true;
                ObjectController.GetAllGameObject(gameObject);
                roomGO = ObjectController.ObjectGO;

                gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

                atlasSprite = new AtlasSprite("Images/Room11_Texture");

                gameManager.SetArrow("");

                ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], delegate
                {
                        gameManager.HideDetail();
                });

                ClickEvent.SetOnClickEvent(roomGO["FlowerGold"], delegate
                {
                        GetItemFlower();
                });

                for (int i = 1; i <= 4; i++)
                {
                        // Copying i gives each handler its own plate number. Capturing the
                        // for-loop variable directly would leave every handler seeing 5, the value
                        // i holds after the loop, which is past the last plate.
                        int tmp_i = i;
                        ClickEvent.SetOnClickEvent(roomGO["Plate" + i], delegate
                        {
                                OnClickPanel(tmp_i);
                        }, true);
                }

                ClickEvent.SetOnClickEvent(roomGO["ButtonOK"], delegate
                {
                        AnswerCheck();
                });


                // SetImage runs before ChangeImagesByFlag, so saved plate states are loaded into
                // answer and drawn even when the puzzle is already solved.
                SetImage();

                ChangeImagesByFlag();

                yield return null;
        }

        private void ChangeImagesByFlag()
        {
                if (UserData.GetFlag("R11StonePlateQuestClear") == true)
                {
                        roomGO["OpenObject"].SetActive(true);
                        roomGO["ButtonOK"].SetActive(false);
                }

                if (UserData.GetFlag("GetItemFlower") == true)
                {
                        roomGO["FlowerGold"].SetActive(false);
                }
        }

        private void GetItemFlower()
        {
                if (UserData.GetFlag("ItemMax") == true)
                {
                        gameManager.IsItemMax();
                        return;
                }
                gameManager.GetItem(14);
                UserData.SetFlag("GetItemFlower", true);

                gameManager.ShowTapText("GetItemFlower");
                ChangeImagesByFlag();
        }

        private void Reset()
        {
                // A fresh array zeroes every slot, and each plate's saved state and sprite are set
                // to 0 to match.
                answer = new int[5];
                for (int i = 1; i <= answer.Length - 1; i++)
                {
                        UserData.SetStonePlateQuestAnswer(i, 0);
                        roomGO["Plate" + i].GetComponent<SpriteRenderer>().sprite = atlasSprite.GetSprite("Flower" + plateColor[i] + answer[i]);
                }

                isEqual = true;
        }

        private void SetImage()
        {
                for (int i = 1; i <= answer.Length - 1; i++)
                {
                        // answer is refilled from saved data here, so taps and checks after
                        // reopening the view continue from the saved states.
                        answer[i] = UserData.GetStonePlateQuestAnswer(i);
                        roomGO["Plate" + i].GetComponent<SpriteRenderer>().sprite = atlasSprite.GetSprite("Flower" + plateColor[i] + answer[i]);
                }
        }

        private void OnClickPanel(int buttonNumber)
        {
                if (UserData.GetFlag("R11StonePlateQuestClear") == true)
                {
                        return;
                }
                Sound.PlaySE("pyoko");

                // States wrap from 5 to 0: a plate at 4 goes to 5, and one more tap takes it back
                // to 0.
                if (answer[buttonNumber] < 5)
                {
                        answer[buttonNumber]++;
                }
                else
                {
                        answer[buttonNumber] = 0;
                }
                // Each tap is saved immediately, so leaving and reopening the view keeps partial
                // progress.
                UserData.SetStonePlateQuestAnswer(buttonNumber, answer[buttonNumber]);

                roomGO["Plate" + buttonNumber].GetComponent<SpriteRenderer>().sprite = atlasSprite.GetSprite("Flower" + plateColor[buttonNumber] + answer[buttonNumber]);
        }

        private void AnswerCheck()
        {
                if (UserData.GetFlag("R11StonePlateQuestClear") == true)
                {
                        return;
                }
                // Walks all five slots and stops at the first mismatch. For example, plates at 4,
                // 2, 3, 5 fail at index 3 because correctAnswer[3] is 1.
                for (int i = 0; i <= answer.Length - 1; i++)
                {
                        if (!correctAnswer[i].Equals(answer[i]))
                        {
                                isEqual = false;
                                break;
                        }
                }

                if (isEqual == false)
                {
                        gameManager.ShowTapText("QuestFailure");
                        Reset();
                }
                else
                {
                        UserData.SetFlag("R11StonePlateQuestClear", true);
                        gameManager.ShowTapText("QuestClear");
                        ChangeImagesByFlag();
                }
        }
}
