/*
 * Runs the room with the Mutans encounter, a command-box battle with Fight and Escape choices.
 * Tapping Mutans opens the box. Fighting with item 9 selected uses it, saves UseItemMouseWash and
 * triggers the Victory animation after one second; fighting with any other item shows losing text
 * and triggers GameOver after one second. After the win, MutansAnimation is hidden and
 * BlackBallObject appears, and picking it up grants item 11. Texts, and outside Japanese also
 * sprites, follow Initializer.language, with any language other than Japanese or English handled
 * as Chinese.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Room1Controller : LayoutController
{
        private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

        private GameManager gameManager;

        private AtlasSprite atlasSprite;

        /// <summary>
        /// True while the command box is shown. It is not saved, and both HideCommand and
        /// HideCommandAnimation clear it.
        /// </summary>
        private bool showCommand;

        public override IEnumerator OnActiveLayout()
        {
                UserData.isDetail = false;
                ObjectController.GetAllGameObject(gameObject);
                roomGO = ObjectController.ObjectGO;

                gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
                // Japanese keeps the sprites already in the scene. English loads the overseas
                // atlas, every other language loads the Chinese one, and SetImageOverseas then
                // swaps the Mutans and game-over sprites and the button labels.
                if (Initializer.language == "Japanese")
                {
                }
                else if (Initializer.language == "English")
                {
                        atlasSprite = new AtlasSprite("Images/Overseas/Other2_Texture_Overseas");
                        SetImageOverseas();
                }
                else
                {
                        atlasSprite = new AtlasSprite("Images/Chinese/Other2_Texture_Overseas");
                        SetImageOverseas();
                }
                gameManager.SetArrow("B");

                ClickEvent.SetOnClickEvent(roomGO["Mutans"], delegate
                {
                        if (UserData.GetFlag("UseItemMouseWash"))
                        {
                                return;
                        }

                        // With the box already open and item 9 selected, tapping Mutans itself
                        // fights; otherwise the tap opens the box again. Since showCommand starts
                        // false, the first tap always goes to ShowCommand.
                        if (showCommand == true && UserData.selectedItem == 9)
                        {
                                OnClickButtonFight();
                        }
                        else
                        {
                                ShowCommand();
                        }
                });

                ClickEvent.SetOnClickEvent(roomGO["ButtonFight"], delegate
                {
                        if (gameManager.isAnimation == true)
                        {
                                return;
                        }

                        OnClickButtonFight();
                });

                ClickEvent.SetOnClickEvent(roomGO["ButtonEscape"], delegate
                {
                        if (gameManager.isAnimation == true)
                        {
                                return;
                        }

                        HideCommand();
                });

                ClickEvent.SetOnClickEvent(roomGO["BlackBallObject"], delegate
                {
                        if (gameManager.isAnimation == true)
                        {
                                return;
                        }

                        GetItemBlackBall();
                });

                // CommandCollider's handler is empty, so a click on it runs nothing here; the
                // object is activated only on the losing path in ChangeGameOverCommandText1.
                ClickEvent.SetOnClickEvent(roomGO["CommandCollider"], delegate
                {
                });

                ChangeImagesByFlag();

                yield return null;
        }

        private void SetImageOverseas()
        {
                // Any non-English language reaching here gets the Chinese labels, matching the
                // atlas choice above.
                roomGO["TextLeft"].GetComponent<TMPro.TextMeshPro>().text = Initializer.language == "English" ? "Fight" : "揍他";
                roomGO["TextRight"].GetComponent<TMPro.TextMeshPro>().text = Initializer.language == "English" ? "Escape" : "溜了";
                roomGO["Mutans"].GetComponent<SpriteRenderer>().sprite = atlasSprite.GetSprite("Mutans");
                roomGO["GameOverImage"].GetComponent<SpriteRenderer>().sprite = atlasSprite.GetSprite("GameOverImage");
        }

        public void ChangeImagesByFlag()
        {
                // The black-ball check runs after this one, so once the ball is taken both flags
                // are set and the ball ends up hidden again.
                if (UserData.GetFlag("UseItemMouseWash") == true)
                {
                        roomGO["MutansAnimation"].SetActive(false);
                        roomGO["BlackBallObject"].SetActive(true);
                }

                if (UserData.GetFlag("GetItemBlackBall") == true)
                {
                        roomGO["BlackBallObject"].SetActive(false);
                }
        }

        private void ShowCommand()
        {
                if (Initializer.language == "Japanese")
                {
                        roomGO["Text"].GetComponent<TMPro.TextMeshPro>().text = "虫歯菌が現れた！！";
                }
                else if (Initializer.language == "English")
                {
                        roomGO["Text"].GetComponent<TMPro.TextMeshPro>().text = "A virus appeared!!";
                }
                else
                {
                        roomGO["Text"].GetComponent<TMPro.TextMeshPro>().text = "牙斑菌出现了！！";
                }
                roomGO["Command"].SetActive(true);
                showCommand = true;

                // The arrow is switched to N while the box is open, and HideCommand restores B.
                gameManager.SetArrow("N");
        }

        private void HideCommand()
        {
                roomGO["Command"].SetActive(false);
                showCommand = false;

                gameManager.SetArrow("B");
        }

        /// <summary>
        /// Public and not called in this class; unlike HideCommand, it leaves the arrow as it is.
        /// </summary>
        public void HideCommandAnimation()
        {
                roomGO["Command"].SetActive(false);
                showCommand = false;
        }

        private void OnClickButtonFight()
        {
                // Both buttons are hidden before either outcome, so a fight cannot be chosen twice
                // from the same box.
                roomGO["ButtonFight"].SetActive(false);
                roomGO["ButtonEscape"].SetActive(false);

                // Only item 9 wins; any other selection takes the game-over path.
                if (UserData.selectedItem != 9)
                {
                        ChangeGameOverCommandText1();
                }
                else
                {
                        gameManager.UseItem(true);
                        ChangeVictoryCommandText();
                }
                Sound.PlaySE("punch");
        }

        private void ChangeGameOverCommandText1()
        {
                roomGO["CommandCollider"].SetActive(true);

                if (Initializer.language == "Japanese")
                {
                        roomGO["Text"].GetComponent<TMPro.TextMeshPro>().text = "虫歯菌と戦ってみた";
                }
                else if (Initializer.language == "English")
                {
                        roomGO["Text"].GetComponent<TMPro.TextMeshPro>().text = "I tried fighting with a virus";
                }
                else
                {
                        roomGO["Text"].GetComponent<TMPro.TextMeshPro>().text = "和牙斑菌战斗一下试了一试";
                }
                // Invoke calls the method by name after one second, so renaming
                // StartGameOverAnimation would stop the animation without any compile error.
                Invoke("StartGameOverAnimation", 1f);
        }

        /// <summary>
        /// Public and not called in this class; it supplies the second losing line.
        /// </summary>
        public void ChangeGameOverCommandText2()
        {
                if (Initializer.language == "Japanese")
                {
                        roomGO["Text"].GetComponent<TMPro.TextMeshPro>().text = "勝てるはずがなかった・・・";
                }
                else if (Initializer.language == "English")
                {
                        roomGO["Text"].GetComponent<TMPro.TextMeshPro>().text = "I could not win ...";
                }
                else
                {
                        roomGO["Text"].GetComponent<TMPro.TextMeshPro>().text = "没打过啊喵・・・";
                }
        }

        private void StartGameOverAnimation()
        {
                roomGO["MutansAnimation"].GetComponent<Animator>().SetTrigger("GameOver");
        }

        private void ChangeVictoryCommandText()
        {
                // The win flag is saved at once, before the Victory animation starts, so later
                // taps on Mutans are ignored from this point.
                UserData.SetFlag("UseItemMouseWash", true);

                if (Initializer.language == "Japanese")
                {
                        roomGO["Text"].GetComponent<TMPro.TextMeshPro>().text = "モンニャミンを使った";
                }
                else if (Initializer.language == "English")
                {
                        roomGO["Text"].GetComponent<TMPro.TextMeshPro>().text = "I used mouse wash";
                }
                else
                {
                        roomGO["Text"].GetComponent<TMPro.TextMeshPro>().text = "使用了漱口液";
                }
                // Same name-based Invoke as the losing path; StartVictoryAnimation must keep its
                // name.
                Invoke("StartVictoryAnimation", 1f);
        }

        private void StartVictoryAnimation()
        {
                roomGO["MutansAnimation"].GetComponent<Animator>().SetTrigger("Victory");
        }

        /// <summary>
        /// Public and not called in this class; it sets the defeated text for after the win.
        /// </summary>
        public void ChangeCommandText()
        {
                if (Initializer.language == "Japanese")
                {
                        roomGO["Text"].GetComponent<TMPro.TextMeshPro>().text = "虫歯菌を倒した！";
                }
                else if (Initializer.language == "English")
                {
                        roomGO["Text"].GetComponent<TMPro.TextMeshPro>().text = "I have defeated the virus!";
                }
                else
                {
                        roomGO["Text"].GetComponent<TMPro.TextMeshPro>().text = "打败了牙斑菌喵！";
                }
        }

        private void GetItemBlackBall()
        {
                // When ItemMax is set nothing is granted and BlackBallObject stays for another
                // try.
                if (UserData.GetFlag("ItemMax") == true)
                {
                        gameManager.IsItemMax();
                        return;
                }
                gameManager.GetItem(11);
                UserData.SetFlag("GetItemBlackBall", true);
                gameManager.ShowTapText("GetItemBlackBall");
                ChangeImagesByFlag();
        }
}
