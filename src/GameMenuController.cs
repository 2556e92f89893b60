/*
 * Runs an in-game menu and an item menu that are driven by keyboard or gamepad. Update polls Unity
 * input every frame and moves one highlighted focus between buttons, each named by a short id
 * constant. While EventController reports the item menu open, all input goes to it. Otherwise
 * Cancel opens the main menu, and Submit, Cancel and direction presses then move through the save,
 * confirmation, skills and language panels. A panel is swapped in by taking another panel's local
 * position while that panel is parked off screen, and bool fields record which panel is in front.
 * DataController supplies party, skill, flag and language data.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every lookup uses GameObject.Find by name, so the scene must hold active objects with exactly
/// these names. Panels are hidden by parking them at (10000, 10000) rather than deactivating them,
/// because GameObject.Find skips inactive objects and the lookups would then return null.
/// </summary>
public class GameMenuController : MonoBehaviour {

    /// <summary>
    /// The numeric order of these ids matters. The item-menu handlers test focusedButton &lt;
    /// BTN_ITEM_1 to see that focus is still on a main-menu or save-panel id (1 to 6). Renumbering
    /// below 7 changes what those checks catch.
    /// </summary>
    const short BTN_SAVE_GAME = 1;
    const short BTN_SAVE_GAME_1 = 2;
    const short BTN_SAVE_GAME_2 = 3;
    const short BTN_YES = 4;
    const short BTN_NO = 5;
    const short BTN_CANCEL = 6;
    /// <summary>
    /// The two item buttons show focus with an Outline alpha rather than a sprite swap; see
    /// ChangeButtonImage.
    /// </summary>
    const short BTN_ITEM_1 = 7;
    const short BTN_ITEM_2 = 8;
    const short BTN_CANCEL_ITEM = 9;
    const short BTN_SKILLS1 = 10;
    const short BTN_SKILLS2 = 11;
    /// <summary>
    /// Each skill row has an Add and a Sub id. Horizontal presses move between the two in a row,
    /// and Vertical presses move along the Add column or the Sub column.
    /// </summary>
    const short BTN_SKILL1_ADD = 12;
    const short BTN_SKILL1_SUB = 13;
    const short BTN_SKILL2_ADD = 14;
    const short BTN_SKILL2_SUB = 15;
    const short BTN_SKILL3_ADD = 16;
    const short BTN_SKILL3_SUB = 17;
    const short BTN_SKILL4_ADD = 18;
    const short BTN_SKILL4_SUB = 19;
    /// <summary>
    /// Submit on BTN_LANGUAGE_ENGLISH calls ChangeLanguage(0), and Submit on BTN_LANGUAGE_JAPANESE
    /// calls ChangeLanguage(1).
    /// </summary>
    const short BTN_LANGUAGE = 20;
    const short BTN_LANGUAGE_ENGLISH = 21;
    const short BTN_LANGUAGE_JAPANESE = 22;

    /// <summary>
    /// Id of the one button currently drawn as highlighted. Change it only through
    /// ChangeFocusedButton, which resets the old button's sprite first. Assigning it directly would
    /// leave two buttons looking focused.
    /// </summary>
    short focusedButton;

    /// <summary>
    /// Tells Update whether to wait for the open key or to run in-menu navigation. It is separate
    /// from EventController.menuDisplayed, which ShowMenu and HideMenu set. This class sets both
    /// together when it opens or closes the menu.
    /// </summary>
    public bool menuDisplayed;
    /// <summary>
    /// CancelButton checks these panel flags in the order skills, saves (with the confirmation
    /// nested inside), then languages. Only one outer panel is expected to be set at a time.
    /// </summary>
    bool saveGamesDisplayed;
    bool skillsDisplayed;
    bool languagesDisplayed;
    bool confirmationDisplayed;
    /// <summary>
    /// Slot picked in SelectSaveGame, 1 or 2. ConfirmSave and CancelSave use it to put focus back
    /// on that slot, and any value other than 1 is treated as slot 2.
    /// </summary>
    int selectedSave;
    /// <summary>
    /// Party slot, not a character-list index. Each use maps it through
    /// DataController.getPlayerParty(). HideSkills resets it to 0.
    /// </summary>
    int currentCharacter;

    // Use this for initialization
    void Start () {
        // Highlights Save Game before the menu is ever opened, so the single-focus rule holds from
        // the start. ChangeButtonImage is called directly because there is no previous button to
        // reset.
        menuDisplayed = false;
        focusedButton = BTN_SAVE_GAME;
        ChangeButtonImage(focusedButton, "button_click");

        // Fills the top-level unspent skill point label from the party as it is at scene start.
        UpdateTopMenuSkillPoints();
    }

    // Update is called once per frame
    void Update () {

        //Item Menu
        if (EventController.itemMenuDisplayed && !GameObject.Find("ITEM_MENU").GetComponent<ScreenBackground>().isFading)
        {
            // The item menu takes priority. While it is open and its background has finished
            // fading, every press is handled in this block and the main-menu branch is skipped for
            // that frame.
            if (Input.GetButtonUp("Cancel"))
            {                
                CancelItemMenu();
            } else if (Input.GetButtonUp("Submit"))
            {
                // Submit acts only on the close button or an item button. If focus is still on a
                // main-menu id left over from before the item menu opened, Submit does nothing.
                if (focusedButton == BTN_CANCEL_ITEM)
                {
                    CancelItemMenu();
                } else if (focusedButton == BTN_ITEM_1)
                {
                    UseItem(1);
                } else if (focusedButton == BTN_ITEM_2)
                {
                    UseItem(2);
                }
            } else if (Input.GetButtonDown("Vertical") && Input.GetAxisRaw("Vertical") > 0)
            {
                // Up press. From the close button, focus goes to the first owned item, item 1
                // before item 2, and stays put if neither is owned. The default case also covers
                // focus still on a main-menu id, so the first Up after opening enters the item
                // row, or lands on the close button when nothing is owned. Example: owning only
                // item 2 and focused on the close button, Up moves to item 2.
                switch (focusedButton)
                {
                    case BTN_CANCEL_ITEM:
                        if (DataController.HasItem(1))
                        {
                            ChangeFocusedButton(BTN_ITEM_1);
                        }else if(DataController.HasItem(2))
                        {
                            ChangeFocusedButton(BTN_ITEM_2);
                        }
                        break;
                    default:
                        if(DataController.HasItem(1))
                        {
                            ChangeFocusedButton(BTN_ITEM_1);
                        } else if (DataController.HasItem(2))
                        {
                            ChangeFocusedButton(BTN_ITEM_2);
                        }else
                        {
                            ChangeFocusedButton(BTN_CANCEL_ITEM);
                        }
                        break;
                }
            } else if (Input.GetButtonDown("Vertical") && Input.GetAxisRaw("Vertical") < 0)
            {
                // Down from any id other than the close button, including either item button,
                // jumps straight to the close button.
                if (focusedButton != BTN_CANCEL_ITEM)
                {
                    ChangeFocusedButton(BTN_CANCEL_ITEM);
                } else if(focusedButton < BTN_ITEM_1)
                {
                    if(DataController.HasItem(1))
                    {
                        ChangeFocusedButton(BTN_ITEM_1);
                    }else if(DataController.HasItem(2))
                    {
                        ChangeFocusedButton(BTN_ITEM_2);
                    } else
                    {
                        ChangeFocusedButton(BTN_CANCEL_ITEM);
                    }
                }
            }
            else if (Input.GetButtonDown("Horizontal") && Input.GetAxisRaw("Horizontal") < 0)
            {

                // Left moves from item 2 to item 1 only when item 1 is owned. If focus is still
                // below BTN_ITEM_1, the press pulls it into the item row with the same item 1,
                // item 2, close-button preference as Up.
                if (focusedButton == BTN_ITEM_2 && DataController.HasItem(1))
                {
                    ChangeFocusedButton(BTN_ITEM_1);
                }
                else if (focusedButton < BTN_ITEM_1)
                {
                    if (DataController.HasItem(1))
                    {
                        ChangeFocusedButton(BTN_ITEM_1);
                    }
                    else if (DataController.HasItem(2))
                    {
                        ChangeFocusedButton(BTN_ITEM_2);
                    }
                    else
                    {
                        ChangeFocusedButton(BTN_CANCEL_ITEM);
                    }
                }
            }
            else if (Input.GetButtonDown("Horizontal") && Input.GetAxisRaw("Horizontal") > 0)
            {
                // Right mirrors Left: item 1 moves to item 2 only when item 2 is owned. The same
                // entry rule applies to leftover main-menu focus.
                if (focusedButton == BTN_ITEM_1 && DataController.HasItem(2))
                {
                    ChangeFocusedButton(BTN_ITEM_2);
                }
                else if (focusedButton < BTN_ITEM_1)
                {
                    if (DataController.HasItem(1))
                    {
                        ChangeFocusedButton(BTN_ITEM_1);
                    }
                    else if (DataController.HasItem(2))
                    {
                        ChangeFocusedButton(BTN_ITEM_2);
                    }
                    else
                    {
                        ChangeFocusedButton(BTN_CANCEL_ITEM);
                    }
                }
            }
        }
        else if (!menuDisplayed) {
            // Opening needs Cancel released, no event running (an empty currentEvent string), and
            // no menu already flagged by EventController. ShowMenu repeats the event check itself.
            if (Input.GetButtonUp("Cancel") && EventController.currentEvent == string.Empty && !EventController.menuDisplayed)
            {
                
                ShowMenu();
                // ShowMenu does not set this field, so it is set here; from the next frame Update
                // takes the in-menu branch.
                menuDisplayed = true;
                // Resets focus silently when it is elsewhere, so the menu always opens on Save
                // Game.
                if(focusedButton != BTN_SAVE_GAME)
                {
                    ChangeFocusedButton(BTN_SAVE_GAME, false);
                }
            }
        } else {
            // Cancel backs out one level; CancelButton decides which panel closes first.
            if (Input.GetButtonUp("Cancel"))
            {
                CancelButton();
            }else if (Input.GetButtonUp("Submit"))
            {
                // Submit dispatches on the focused id alone and does not consult the panel flags.
                // Focus must therefore only ever be placed on buttons of the panel in front.
                if (focusedButton == BTN_SAVE_GAME)
                {
                    ShowSaveGames();
                }else if ((focusedButton == BTN_LANGUAGE))
                {
                    ShowLanguages();
                }else if ((focusedButton == BTN_LANGUAGE_ENGLISH))
                {
                    ChangeLanguage(0);
                }else if ((focusedButton == BTN_LANGUAGE_JAPANESE))
                {
                    ChangeLanguage(1);
                }
                else if (focusedButton == BTN_SAVE_GAME_1)
                {
                    SelectSaveGame(1);
                } else if (focusedButton == BTN_SAVE_GAME_2)
                {
                    SelectSaveGame(2);
                } else if (focusedButton == BTN_YES)
                {
                    ConfirmSave();
                } else if (focusedButton == BTN_NO)
                {
                    CancelSave();
                } else if (focusedButton == BTN_SKILLS1)
                {
                    // SKILLS1 and SKILLS2 open the skills panel for party slots 0 and 1.
                    ShowSkills(0);
                } else if (focusedButton == BTN_SKILLS2)
                {
                    ShowSkills(1);
                } else if (focusedButton == BTN_SKILL1_ADD)
                {
                    // Add and Sub ids map to indices 0 to 3 of the current character's attack
                    // array.
                    AddSkillPoint(0);
                } else if (focusedButton == BTN_SKILL2_ADD)
                {
                    AddSkillPoint(1);
                } else if (focusedButton == BTN_SKILL3_ADD)
                {
                    AddSkillPoint(2);
                } else if (focusedButton == BTN_SKILL4_ADD)
                {
                    AddSkillPoint(3);
                } else if (focusedButton == BTN_SKILL1_SUB)
                {
                    SubSkillPoint(0);
                } else if (focusedButton == BTN_SKILL2_SUB)
                {
                    SubSkillPoint(1);
                } else if (focusedButton == BTN_SKILL3_SUB)
                {
                    SubSkillPoint(2);
                } else if (focusedButton == BTN_SKILL4_SUB)
                {
                    SubSkillPoint(3);
                } else if (focusedButton == BTN_CANCEL)
                {
                    CancelButton();
                }
            }else if(Input.GetButtonDown("Vertical") && Input.GetAxisRaw("Vertical") > 0){
                // Up press. From Cancel, the target depends on which panel is in front, checked in
                // the order confirmation, saves, skills, languages, then main buttons. In each
                // case it is the bottom visible button of that panel.
                switch (focusedButton)
                {
                    case BTN_CANCEL:
                        if (confirmationDisplayed)
                        {
                            ChangeFocusedButton(BTN_YES);
                        }else if (saveGamesDisplayed)
                        {
                            ChangeFocusedButton(BTN_SAVE_GAME_2);
                        }else if (skillsDisplayed)
                        {
                            // In the skills panel, Up from Cancel lands on the highest row whose
                            // attack exists and is unlocked, meaning its flag is 0 or
                            // DataController reports that game flag set. The third row is also
                            // skipped when its attack is named Energy Blast. Example: with four
                            // attacks, the fourth's flag unset and the third named Energy Blast,
                            // focus goes to skill 2 Add if the second attack is unlocked, else to
                            // skill 1 Add.
                            if (DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks().Length >= 4
                                && (DataController.getGameFlag(DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks()[3].GetAttackFlag()) || DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks()[3].GetAttackFlag() == 0))
                            {
                                ChangeFocusedButton(BTN_SKILL4_ADD);
                            }
                            else if (DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks().Length >= 3
                                && (DataController.getGameFlag(DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks()[2].GetAttackFlag()) || DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks()[2].GetAttackFlag() == 0)
                                && DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks()[2].GetAttackName() != "Energy Blast")
                            {
                                ChangeFocusedButton(BTN_SKILL3_ADD);
                            }
                            else if (DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks().Length >= 2
                                && (DataController.getGameFlag(DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks()[1].GetAttackFlag()) || DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks()[1].GetAttackFlag() == 0))
                            {
                                ChangeFocusedButton(BTN_SKILL2_ADD);
                            }
                            else
                            {
                                ChangeFocusedButton(BTN_SKILL1_ADD);
                            }
                        }else if (languagesDisplayed)
                        {
                            // The Japanese button is reachable only when more than one language
                            // exists. This matches ShowLanguages, which parks that button
                            // otherwise.
                            if(DataController.numLangs > 1)
                            {
                                ChangeFocusedButton(BTN_LANGUAGE_JAPANESE);
                            } else
                            {
                                ChangeFocusedButton(BTN_LANGUAGE_ENGLISH);
                            }
                        }else if(DataController.getPartySize() > 1)
                        {
                            // On the main buttons, Up from Cancel goes to the second skills button
                            // only when the party has a second member.
                            ChangeFocusedButton(BTN_SKILLS2);
                        } else
                        {
                            ChangeFocusedButton(BTN_SKILLS1);
                        }
                        break;
                    // The remaining Up cases step one row up within the same column. Ids with no
                    // case here, such as each panel's top row, keep their focus.
                    case BTN_LANGUAGE_JAPANESE:
                        ChangeFocusedButton(BTN_LANGUAGE_ENGLISH);
                        break;
                    case BTN_SKILLS2:
                        ChangeFocusedButton(BTN_SKILLS1);
                        break;
                    case BTN_SKILLS1:
                        // From the first skills button, Up returns to Save Game in the top row of
                        // the main buttons.
                        ChangeFocusedButton(BTN_SAVE_GAME);
                        break;
                    case BTN_SKILL4_ADD:
                        ChangeFocusedButton(BTN_SKILL3_ADD);
                        break;
                    case BTN_SKILL3_ADD:
                        ChangeFocusedButton(BTN_SKILL2_ADD);
                        break;
                    case BTN_SKILL2_ADD:
                        ChangeFocusedButton(BTN_SKILL1_ADD);
                        break;
                    case BTN_SKILL4_SUB:
                        ChangeFocusedButton(BTN_SKILL3_SUB);
                        break;
                    case BTN_SKILL3_SUB:
                        ChangeFocusedButton(BTN_SKILL2_SUB);
                        break;
                    case BTN_SKILL2_SUB:
                        ChangeFocusedButton(BTN_SKILL1_SUB);
                        break;
                    case BTN_SAVE_GAME_2:
                        ChangeFocusedButton(BTN_SAVE_GAME_1);
                        break;
                        
                }
            }else if (Input.GetButtonDown("Vertical") && Input.GetAxisRaw("Vertical") < 0)
            {
                // Down press. Save Game and Language both go to the first skills button, and each
                // panel's bottom row goes to Cancel.
                switch (focusedButton)
                {
                    case BTN_SAVE_GAME:
                    case BTN_LANGUAGE:
                        ChangeFocusedButton(BTN_SKILLS1);
                        break;
                    case BTN_SAVE_GAME_1:
                        ChangeFocusedButton(BTN_SAVE_GAME_2);
                        break;
                    case BTN_SAVE_GAME_2:
                        ChangeFocusedButton(BTN_CANCEL);
                        break;
                    case BTN_YES:
                        ChangeFocusedButton(BTN_CANCEL);
                        break;
                    case BTN_NO:
                        ChangeFocusedButton(BTN_CANCEL);
                        break;
                    case BTN_LANGUAGE_JAPANESE:
                        ChangeFocusedButton(BTN_CANCEL);
                        break;
                    case BTN_LANGUAGE_ENGLISH:
                        // Down from English goes to Japanese only when that button is shown;
                        // otherwise it goes to Cancel.
                        if(DataController.numLangs > 1)
                        {
                            ChangeFocusedButton(BTN_LANGUAGE_JAPANESE);
                        } else
                        {
                            ChangeFocusedButton(BTN_CANCEL);
                        }                        
                        break;
                    case BTN_SKILLS1:
                        // The second skills button is skipped for a one-member party, since
                        // ShowMenu disables its image in that case.
                        if(DataController.getPartySize() > 1)
                        {
                            ChangeFocusedButton(BTN_SKILLS2);
                        } else
                        {
                            ChangeFocusedButton(BTN_CANCEL);
                        }
                        break;
                    case BTN_SKILLS2:
                        ChangeFocusedButton(BTN_CANCEL);
                        break;
                    case BTN_SKILL1_ADD:
                        // Skill rows use the same test as Up from Cancel. Focus moves down only if
                        // the next attack exists (the array is long enough) and is unlocked, and
                        // otherwise goes to Cancel. Example: with two attacks, Down from skill 2
                        // Add finds Length 2 < 3 and goes to Cancel.
                        if (DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks().Length >= 2)
                        {
                            if (DataController.getGameFlag(DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks()[1].GetAttackFlag()) || DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks()[1].GetAttackFlag() == 0)
                            {
                                ChangeFocusedButton(BTN_SKILL2_ADD);
                            } else
                            {
                                ChangeFocusedButton(BTN_CANCEL);
                            }
                        }else
                        {
                            ChangeFocusedButton(BTN_CANCEL);
                        }
                        break;
                    case BTN_SKILL2_ADD:
                        if (DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks().Length >= 3)
                        {
                            if (DataController.getGameFlag(DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks()[2].GetAttackFlag()) || DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks()[2].GetAttackFlag() == 0)
                            {
                                // The third row counts as absent when its attack is named Energy
                                // Blast, the same exclusion used when moving Up from Cancel.
                                if (DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks()[2].GetAttackName() != "Energy Blast")
                                {
                                    ChangeFocusedButton(BTN_SKILL3_ADD);
                                }else
                                {
                                    ChangeFocusedButton(BTN_CANCEL);
                                }
                            }else
                            {
                                ChangeFocusedButton(BTN_CANCEL);
                            }
                        } else
                        {
                            ChangeFocusedButton(BTN_CANCEL);
                        }
                        break;
                    case BTN_SKILL3_ADD:
                        if (DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks().Length >= 4)
                        {
                            if (DataController.getGameFlag(DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks()[3].GetAttackFlag()) || DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks()[3].GetAttackFlag() == 0)
                            {
                                ChangeFocusedButton(BTN_SKILL4_ADD);
                            }
                            else
                            {
                                ChangeFocusedButton(BTN_CANCEL);
                            }
                        }else
                        {
                            ChangeFocusedButton(BTN_CANCEL);
                        }
                        break;
                    // Skill 4 is the last row, so Down from it goes to Cancel.
                    case BTN_SKILL4_ADD:
                        ChangeFocusedButton(BTN_CANCEL);
                        break;
                    case BTN_SKILL1_SUB:
                        // The Sub column repeats the Add column's rules, so Down behaves the same
                        // on either side of a row.
                        if (DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks().Length >= 2)
                        {
                            if (DataController.getGameFlag(DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks()[1].GetAttackFlag()) || DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks()[1].GetAttackFlag() == 0)
                            {
                                ChangeFocusedButton(BTN_SKILL2_SUB);
                            }
                            else
                            {
                                ChangeFocusedButton(BTN_CANCEL);
                            }
                        }
                        else
                        {
                            ChangeFocusedButton(BTN_CANCEL);
                        }
                        break;
                    case BTN_SKILL2_SUB:
                        if (DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks().Length >= 3)
                        {
                            if (DataController.getGameFlag(DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks()[2].GetAttackFlag()) || DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks()[2].GetAttackFlag() == 0)
                            {
                                if (DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks()[2].GetAttackName() != "Energy Blast")
                                {
                                    ChangeFocusedButton(BTN_SKILL3_SUB);
                                }
                                else
                                {
                                    ChangeFocusedButton(BTN_CANCEL);
                                }
                            }
                            else
                            {
                                ChangeFocusedButton(BTN_CANCEL);
                            }
                        }
                        else
                        {
                            ChangeFocusedButton(BTN_CANCEL);
                        }
                        break;
                    case BTN_SKILL3_SUB:
                        if (DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks().Length >= 4)
                        {
                            if (DataController.getGameFlag(DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks()[3].GetAttackFlag()) || DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks()[3].GetAttackFlag() == 0)
                            {
                                ChangeFocusedButton(BTN_SKILL4_SUB);
                            }
                            else
                            {
                                ChangeFocusedButton(BTN_CANCEL);
                            }
                        }
                        else
                        {
                            ChangeFocusedButton(BTN_CANCEL);
                        }
                        break;
                    case BTN_SKILL4_SUB:
                        ChangeFocusedButton(BTN_CANCEL);
                        break;
                }
            } else if (Input.GetButtonDown("Horizontal") && Input.GetAxisRaw("Horizontal") < 0)
            {
                // Left press moves No to Yes, each skill row's Add to its Sub, and Language to
                // Save Game. Other ids ignore it.
                switch (focusedButton)
                {
                    case BTN_NO:
                        ChangeFocusedButton(BTN_YES);
                        break;
                    case BTN_SKILL1_ADD:
                        ChangeFocusedButton(BTN_SKILL1_SUB);
                        break;
                    case BTN_SKILL2_ADD:
                        ChangeFocusedButton(BTN_SKILL2_SUB);
                        break;
                    case BTN_SKILL3_ADD:
                        ChangeFocusedButton(BTN_SKILL3_SUB);
                        break;
                    case BTN_SKILL4_ADD:
                        ChangeFocusedButton(BTN_SKILL4_SUB);
                        break;
                    case BTN_LANGUAGE:
                        ChangeFocusedButton(BTN_SAVE_GAME);
                        break;
                }
            } else if (Input.GetButtonDown("Horizontal") && Input.GetAxisRaw("Horizontal") > 0)
            {
                // Right press mirrors Left. The save slots have empty cases, so Right on them does
                // nothing, the same as any id without a case.
                switch (focusedButton)
                {
                    case BTN_SAVE_GAME_1:
                        break;
                    case BTN_SAVE_GAME_2:
                        break;
                    case BTN_YES:
                        ChangeFocusedButton(BTN_NO);
                        break;
                    case BTN_SKILL1_SUB:
                        ChangeFocusedButton(BTN_SKILL1_ADD);
                        break;
                    case BTN_SKILL2_SUB:
                        ChangeFocusedButton(BTN_SKILL2_ADD);
                        break;
                    case BTN_SKILL3_SUB:
                        ChangeFocusedButton(BTN_SKILL3_ADD);
                        break;
                    case BTN_SKILL4_SUB:
                        ChangeFocusedButton(BTN_SKILL4_ADD);
                        break;
                    case BTN_SAVE_GAME:
                        ChangeFocusedButton(BTN_LANGUAGE);
                        break;
                }
            } 
        }
    }

    public void SelectSaveGame(int gameID)
    {
        // Ignored while an event runs. Stores the slot twice: locally, to restore focus later, and
        // in DataController.selectedGameID. It then shows the Yes/No confirmation where the slot
        // list was and parks the list.
        if (EventController.currentEvent == string.Empty)
        {
            SoundController.PlaySound(SoundController.SND_MENU_OK, true);
            confirmationDisplayed = true;
            selectedSave = gameID;
            DataController.selectedGameID = gameID;
            // The confirmation must copy the list's position before the list is parked; otherwise
            // it would copy the off-screen coordinates.
            GameObject.Find("SaveConfirmation").transform.localPosition = GameObject.Find("Games").transform.localPosition;
            GameObject.Find("Games").transform.localPosition = new Vector2(10000, 10000);
            // Focus moves silently because the OK sound has already played.
            ChangeFocusedButton(BTN_YES, false);
        }
    }

    /// <summary>
    /// Writes the save to the slot chosen in SelectSaveGame, then returns to the save list with
    /// focus on that slot.
    /// </summary>
    public void ConfirmSave()
    {
        // Ignored while an event runs. Clears only the confirmation flag before saving;
        // saveGamesDisplayed stays true because the slot list comes back.
        if (EventController.currentEvent == string.Empty)
        {
            SoundController.PlaySound(SoundController.SND_MENU_CONFIRM, true);
            confirmationDisplayed = false;
            DataController.saveData();
            // Swaps back: the list takes the confirmation's place first, then the confirmation is
            // parked.
            GameObject.Find("Games").transform.localPosition = GameObject.Find("SaveConfirmation").transform.localPosition;
            GameObject.Find("SaveConfirmation").transform.localPosition = new Vector2(10000, 10000);
            if (selectedSave == 1)
            {
                ChangeFocusedButton(BTN_SAVE_GAME_1, false);
            }
            else
            {
                ChangeFocusedButton(BTN_SAVE_GAME_2, false);
            }
        }
    }

    /// <summary>
    /// Does the same panel swap and focus restore as ConfirmSave, but plays the cancel sound and
    /// does not call saveData. CancelButton and HideMenu also call it.
    /// </summary>
    public void CancelSave()
    {
        if (EventController.currentEvent == string.Empty)
        {
            SoundController.PlaySound(SoundController.SND_MENU_CANCEL, true);
            confirmationDisplayed = false;
            GameObject.Find("Games").transform.localPosition = GameObject.Find("SaveConfirmation").transform.localPosition;
            GameObject.Find("SaveConfirmation").transform.localPosition = new Vector2(10000, 10000);
            if (selectedSave == 1)
            {
                ChangeFocusedButton(BTN_SAVE_GAME_1, false);
            }
            else
            {
                ChangeFocusedButton(BTN_SAVE_GAME_2, false);
            }
        }
    }

    /// <summary>
    /// Every focus change goes through here. It can play the move sound, then resets the old
    /// button's look, highlights the new one and records it. Because the reset runs before the
    /// highlight, focusing the same id again still leaves it highlighted; swapping the two calls
    /// would leave it drawn as normal.
    /// </summary>
    void ChangeFocusedButton(short newFocusedButton, bool playSound = true)
    {
        if (playSound) { SoundController.PlaySound(SoundController.SND_MENU_MOVE, true); }
        
        ChangeButtonImage(focusedButton, "button_normal");
        ChangeButtonImage(newFocusedButton, "button_click");
        focusedButton = newFocusedButton;
    }

    /// <summary>
    /// Maps a button id to its named scene object and loads the sprite at Resources path gui/ plus
    /// newImage. The strings button_normal and button_click must name sprites under a Resources gui
    /// folder. An id with no case changes nothing.
    /// </summary>
    void ChangeButtonImage(int buttonId, string newImage)
    {
        switch (buttonId)
        {
            case BTN_SAVE_GAME:
                GameObject.Find("Btn_SaveGame").GetComponent<Image>().sprite = Resources.Load("gui/" + newImage, typeof(Sprite)) as Sprite;
                break;
            case BTN_LANGUAGE:
                GameObject.Find("Btn_ChangeLanguage").GetComponent<Image>().sprite = Resources.Load("gui/" + newImage, typeof(Sprite)) as Sprite;
                break;
            case BTN_LANGUAGE_ENGLISH:
                GameObject.Find("Btn_LangEnglish").GetComponent<Image>().sprite = Resources.Load("gui/" + newImage, typeof(Sprite)) as Sprite;
                break;
            case BTN_LANGUAGE_JAPANESE:
                GameObject.Find("Btn_LangJapanese").GetComponent<Image>().sprite = Resources.Load("gui/" + newImage, typeof(Sprite)) as Sprite;
                break;
            case BTN_SAVE_GAME_1:
                GameObject.Find("Btn_SaveGame1").GetComponent<Image>().sprite = Resources.Load("gui/" + newImage, typeof(Sprite)) as Sprite;
                break;
            case BTN_SAVE_GAME_2:
                GameObject.Find("Btn_SaveGame2").GetComponent<Image>().sprite = Resources.Load("gui/" + newImage, typeof(Sprite)) as Sprite;
                break;
            case BTN_YES:
                GameObject.Find("Btn_Yes").GetComponent<Image>().sprite = Resources.Load("gui/" + newImage, typeof(Sprite)) as Sprite;
                break;
            case BTN_NO:
                GameObject.Find("Btn_No").GetComponent<Image>().sprite = Resources.Load("gui/" + newImage, typeof(Sprite)) as Sprite;
                break;
            case BTN_CANCEL:
                GameObject.Find("Btn_CloseMenu").GetComponent<Image>().sprite = Resources.Load("gui/" + newImage, typeof(Sprite)) as Sprite;
                break;
            case BTN_CANCEL_ITEM:
                GameObject.Find("Btn_CloseItems").GetComponent<Image>().sprite = Resources.Load("gui/" + newImage, typeof(Sprite)) as Sprite;
                break;
            case BTN_SKILLS1:
                GameObject.Find("Btn_Skills1").GetComponent<Image>().sprite = Resources.Load("gui/" + newImage, typeof(Sprite)) as Sprite;
                break;
            case BTN_SKILLS2:
                GameObject.Find("Btn_Skills2").GetComponent<Image>().sprite = Resources.Load("gui/" + newImage, typeof(Sprite)) as Sprite;
                break;
            case BTN_SKILL1_ADD:
                GameObject.Find("Btn_Skill1_Add").GetComponent<Image>().sprite = Resources.Load("gui/" + newImage, typeof(Sprite)) as Sprite;
                break;
            case BTN_SKILL1_SUB:
                GameObject.Find("Btn_Skill1_Sub").GetComponent<Image>().sprite = Resources.Load("gui/" + newImage, typeof(Sprite)) as Sprite;
                break;
            case BTN_SKILL2_ADD:
                GameObject.Find("Btn_Skill2_Add").GetComponent<Image>().sprite = Resources.Load("gui/" + newImage, typeof(Sprite)) as Sprite;
                break;
            case BTN_SKILL2_SUB:
                GameObject.Find("Btn_Skill2_Sub").GetComponent<Image>().sprite = Resources.Load("gui/" + newImage, typeof(Sprite)) as Sprite;
                break;
            case BTN_SKILL3_ADD:
                GameObject.Find("Btn_Skill3_Add").GetComponent<Image>().sprite = Resources.Load("gui/" + newImage, typeof(Sprite)) as Sprite;
                break;
            case BTN_SKILL3_SUB:
                GameObject.Find("Btn_Skill3_Sub").GetComponent<Image>().sprite = Resources.Load("gui/" + newImage, typeof(Sprite)) as Sprite;
                break;
            case BTN_SKILL4_ADD:
                GameObject.Find("Btn_Skill4_Add").GetComponent<Image>().sprite = Resources.Load("gui/" + newImage, typeof(Sprite)) as Sprite;
                break;
            case BTN_SKILL4_SUB:
                GameObject.Find("Btn_Skill4_Sub").GetComponent<Image>().sprite = Resources.Load("gui/" + newImage, typeof(Sprite)) as Sprite;
                break;
            // Item buttons show focus through their Outline: black at alpha 1 when newImage is
            // button_click, alpha 0 for any other string.
            case BTN_ITEM_1:
                if (newImage.Equals("button_click"))
                {
                    GameObject.Find("Btn_Item_1").GetComponent<Outline>().effectColor = new Color(0, 0, 0, 1);
                }
                else
                {
                    GameObject.Find("Btn_Item_1").GetComponent<Outline>().effectColor = new Color(0, 0, 0, 0);
                }
                break;
            case BTN_ITEM_2:
                if (newImage.Equals("button_click"))
                {
                    GameObject.Find("Btn_Item_2").GetComponent<Outline>().effectColor = new Color(0, 0, 0, 1);
                }
                else
                {
                    GameObject.Find("Btn_Item_2").GetComponent<Outline>().effectColor = new Color(0, 0, 0, 0);
                }
                break;
        }
    }

    /// <summary>
    /// Ignored while an event runs. Refreshes the slot labels through
    /// DataController.SetSaveGameText, moves the slot list to where the main buttons were, parks
    /// the main buttons, and focuses slot 1 without the move sound.
    /// </summary>
    public void ShowSaveGames()
    {
        if (EventController.currentEvent == string.Empty)
        {
            SoundController.PlaySound(SoundController.SND_MENU_OK, true);
            saveGamesDisplayed = true;
            confirmationDisplayed = false;
            DataController.SetSaveGameText();
            GameObject.Find("Games").transform.localPosition = GameObject.Find("MainButtons").transform.localPosition;
            GameObject.Find("MainButtons").transform.localPosition = new Vector2(10000, 10000);
            ChangeFocusedButton(BTN_SAVE_GAME_1, false);
        }
    }

    /// <summary>
    /// Reverses ShowSaveGames: the main buttons take the list's position, the list is parked, and
    /// focus returns to Save Game.
    /// </summary>
    public void HideSaveGames()
    {
        if (EventController.currentEvent == string.Empty)
        {
            SoundController.PlaySound(SoundController.SND_MENU_CANCEL, true);
            saveGamesDisplayed = false;
            GameObject.Find("MainButtons").transform.localPosition = GameObject.Find("Games").transform.localPosition;
            GameObject.Find("Games").transform.localPosition = new Vector2(10000, 10000);
            ChangeFocusedButton(BTN_SAVE_GAME, false);
        }
    }

    /// <summary>
    /// Ignored while an event runs. Returns the menu root to the origin and fades in the background
    /// and the title and button labels for the current DataController.langID. It also shows party
    /// slot 0's name and portrait. Labels are read on every open, so a language change shows the
    /// next time the menu opens.
    /// </summary>
    public void ShowMenu()
    {
        if (EventController.currentEvent == string.Empty)
        {
            SoundController.PlaySound(SoundController.SND_MENU_OK, true);
            GameObject.Find("MENU_MENU").transform.localPosition = new Vector3(0, 0, 0);
            GameObject.Find("MENU_MENU").GetComponent<ScreenBackground>().FadeIn(0.1f);
            GameObject.Find("MenuMenuTitleText").GetComponent<ScreenText>().FadeIn(0.1f, Messages_General.MENU.GetText(DataController.langID));
            GameObject.Find("Btn_CloseMenuText").GetComponent<ScreenText>().FadeIn(0.1f, Messages_General.CANCEL.GetText(DataController.langID));
            GameObject.Find("Btn_SaveGameText").GetComponent<ScreenText>().FadeIn(0.1f, Messages_General.SAVE_GAME.GetText(DataController.langID));            
            GameObject.Find("Btn_ChangeLanguageText").GetComponent<ScreenText>().FadeIn(0.1f, Messages_General.LANGUAGE.GetText(DataController.langID));

            GameObject.Find("Char1Name_Txt").GetComponent<ScreenText>().FadeIn(0.1f, DataController.getCharacterList()[DataController.getPlayerParty()[0]].GetCharacterShortName());
            GameObject.Find("Char1Portrait").GetComponent<ScreenRawImage>().FadeIn(0.1f, "portrait/" + DataController.getCharacterList()[DataController.getPlayerParty()[0]].GetCharacterPortrait(), 1f);

            // With two or more members, the second slot's portrait, name and skills button are
            // shown. Otherwise the name and portrait fade in empty at alpha 0 and the skills
            // button image is disabled.
            if (DataController.getPartySize() > 1)
            {
                GameObject.Find("Btn_Skills2").GetComponent<Image>().enabled = true;
                GameObject.Find("Char2Portrait").GetComponent<ScreenRawImage>().FadeIn(0.1f, "portrait/" + DataController.getCharacterList()[DataController.getPlayerParty()[1]].GetCharacterPortrait(), 1f);
                GameObject.Find("Char2Name_Txt").GetComponent<ScreenText>().FadeIn(0.1f, DataController.getCharacterList()[DataController.getPlayerParty()[1]].GetCharacterShortName());
            }else
            {
                GameObject.Find("Btn_Skills2").GetComponent<Image>().enabled = false;
                GameObject.Find("Char2Name_Txt").GetComponent<ScreenText>().FadeIn(0.1f, string.Empty);
                GameObject.Find("Char2Portrait").GetComponent<ScreenRawImage>().FadeIn(0.1f, string.Empty, 0f);
            }
            // Sets the shared flag that stops Update from opening the menu again and that HideMenu
            // checks before closing.
            EventController.menuDisplayed = true;
        }
    }

    /// <summary>
    /// Closes the innermost open layer: the skills panel, then the save confirmation or the save
    /// list, then the language list. Only when none of these is open does it close the whole menu
    /// and clear menuDisplayed.
    /// </summary>
    public void CancelButton()
    {
        if (skillsDisplayed)
        {
            HideSkills();
        } else if (saveGamesDisplayed)
        {
            if (confirmationDisplayed)
            {
                CancelSave();
            }
            else
            {
                HideSaveGames();
            }
        }else if (languagesDisplayed)
        {
            HideLanguages();
        }
        else
        {
            HideMenu();
            menuDisplayed = false;
        }
    }

    /// <summary>
    /// Does nothing unless EventController.menuDisplayed is set. It unwinds any save confirmation,
    /// then the save list or the skills panel, resets focus, and moves the menu root by 10000 on
    /// each axis. playSound controls only the first cancel sound; the unwinding calls play their
    /// own.
    /// </summary>
    public void HideMenu(bool playSound = true)
    {
        if (EventController.menuDisplayed == true)
        {
            if (playSound)
            {
                SoundController.PlaySound(SoundController.SND_MENU_CANCEL, true);
            }

            // The confirmation is cancelled first so that HideSaveGames then brings the main
            // buttons back from the list's position, not from the confirmation's.
            if (confirmationDisplayed)
            {
                CancelSave();
            }

            if (saveGamesDisplayed) { HideSaveGames(); } else if (skillsDisplayed) { HideSkills(); }

            if (focusedButton != BTN_SAVE_GAME)
            {
                ChangeFocusedButton(BTN_SAVE_GAME, false);
            }
            // Offsets from the current position with +=; ShowMenu resets the root to the origin on
            // each open.
            GameObject.Find("MENU_MENU").transform.localPosition += new Vector3(10000, 10000, 10000);
            EventController.menuDisplayed = false;
            // Recounts unspent points so the top label reflects skill changes made while the menu
            // was open.
            UpdateTopMenuSkillPoints();
        }
    }

    /// <summary>
    /// Uses the same guard as Update's item branch, so closing is refused while the item background
    /// is still fading. Moving focus to Save Game also clears the focused item's outline, and this
    /// happens before EventController closes the menu.
    /// </summary>
    public void CancelItemMenu()
    {
        if (EventController.itemMenuDisplayed && !GameObject.Find("ITEM_MENU").GetComponent<ScreenBackground>().isFading)
        {
            SoundController.PlaySound(SoundController.SND_MENU_CANCEL, true);
            ChangeFocusedButton(BTN_SAVE_GAME, false);
            EventController.CloseItemMenu();
        }
    }

    /// <summary>
    /// Acts only while the item menu is open and the item is owned, so Submit on an item not owned
    /// does nothing. Focus is reset before EventController.SelectItem takes over.
    /// </summary>
    public void UseItem(int itemID)
    {
        if(EventController.itemMenuDisplayed && DataController.HasItem(itemID))
        {
            SoundController.PlaySound(SoundController.SND_MENU_OK, true);
            ChangeFocusedButton(BTN_SAVE_GAME, false);
            EventController.SelectItem(itemID);
        }
    }

    /// <summary>
    /// characterID is a party slot, 0 or 1 from the skills buttons. Shows that character's name,
    /// portrait, remaining points and up to four skill rows, and swaps the skills panel in place of
    /// the main buttons.
    /// </summary>
    public void ShowSkills(int characterID)
    {
        if (EventController.currentEvent == string.Empty)
        {
            SoundController.PlaySound(SoundController.SND_MENU_OK, true);
            currentCharacter = characterID;
            ChangeFocusedButton(BTN_SKILL1_ADD, false);
            GameObject.Find("CharacterName_Txt").GetComponent<ScreenText>().FadeIn(0.1f, DataController.getCharacterList()[DataController.getPlayerParty()[characterID]].GetCharacterName());
            GameObject.Find("CharacterPortrait").GetComponent<ScreenRawImage>().FadeIn(0.1f, "portrait/" + DataController.getCharacterList()[DataController.getPlayerParty()[characterID]].GetCharacterPortrait(), 1f);
            // The array is read once here for the loop; the navigation in Update re-reads it
            // through DataController each time.
            CharacterAttack[] attacks = DataController.getCharacterList()[DataController.getPlayerParty()[characterID]].GetCharacterAttacks();

            // Unlike the other panels, the skills panel is placed at fixed coordinates instead of
            // taking the main buttons' position.
            GameObject.Find("Skills").transform.localPosition = new Vector2(528, 388);
            GameObject.Find("MainButtons").transform.localPosition = new Vector2(10000, 10000);
            skillsDisplayed = true;

            GameObject.Find("PointsAvailable_Txt").GetComponent<Text>().text = Messages_General.POINTS_AVAILABLE.GetText(DataController.langID);
            GameObject.Find("CharacterSkillPoints_Txt").GetComponent<Text>().text = "" + DataController.getCharacterList()[DataController.getPlayerParty()[characterID]].GetActualPoints();

            // Each of the four rows is either filled or cleared. A row is filled only when i is 0
            // or 1 and its attack exists and is unlocked (flag 0 or game flag set). Every other
            // row, including rows 3 and 4 whatever the array holds, has its texts emptied, its
            // icon faded out and its Add and Sub buttons disabled. Example: with three attacks and
            // attack 1's flag unset, only row 1 is filled.
            for (int i = 0; i < 4; i++)
            {
                if(attacks.Length >= (i + 1) && i <= 1)
                {
                    if (attacks[i].GetAttackFlag() == 0 || DataController.getGameFlag(attacks[i].GetAttackFlag()))
                    {
                        GameObject.Find("Name_Skill" + (i + 1)).GetComponent<Text>().text = attacks[i].GetAttackName();
                        GameObject.Find("Skill" + (i + 1) + "_Points").GetComponent<Text>().text = "" + attacks[i].GetSkillPoints();
                        GameObject.Find("Btn_Skill" + (i + 1) + "_Add").GetComponent<Image>().enabled = true;
                        GameObject.Find("Btn_Skill" + (i + 1) + "_Sub").GetComponent<Image>().enabled = true;
                        GameObject.Find("Btn_Skill" + (i + 1) + "_Add_Txt").GetComponent<Text>().enabled = true;
                        GameObject.Find("Btn_Skill" + (i + 1) + "_Sub_Txt").GetComponent<Text>().enabled = true;
                        GameObject.Find("Skill" + (i + 1) + "Description1").GetComponent<Text>().text = attacks[i].GetSkillDescription1();
                        GameObject.Find("Skill" + (i + 1) + "Description2").GetComponent<Text>().text = attacks[i].GetSkillDescription2();
                        GameObject.Find("Skill" + (i + 1) + "Icon").GetComponent<ScreenRawImage>().FadeIn(0.1f, "gui/" + attacks[i].GetSkillIcon(), 1f);
                        UpdateSkillDisplay(attacks[i].GetSkillPoints(), i);
                        // continue skips the clearing code below, which otherwise runs for every
                        // row that did not qualify.
                        continue;
                    }
                }

                GameObject.Find("Name_Skill" + (i + 1)).GetComponent<Text>().text = string.Empty;
                GameObject.Find("Skill" + (i + 1) + "_Points").GetComponent<Text>().text = string.Empty;
                GameObject.Find("Skill" + (i + 1) + "Points1").GetComponent<Text>().text = string.Empty;
                GameObject.Find("Skill" + (i + 1) + "Points2").GetComponent<Text>().text = string.Empty;
                GameObject.Find("Skill" + (i + 1) + "Description1").GetComponent<Text>().text = string.Empty;
                GameObject.Find("Skill" + (i + 1) + "Description2").GetComponent<Text>().text = string.Empty;
                GameObject.Find("Skill" + (i + 1) + "Icon").GetComponent<ScreenRawImage>().FadeOut(0.1f);
                GameObject.Find("Btn_Skill" + (i + 1) + "_Add").GetComponent<Image>().enabled = false;
                GameObject.Find("Btn_Skill" + (i + 1) + "_Sub").GetComponent<Image>().enabled = false;
                GameObject.Find("Btn_Skill" + (i + 1) + "_Add_Txt").GetComponent<Text>().enabled = false;
                GameObject.Find("Btn_Skill" + (i + 1) + "_Sub_Txt").GetComponent<Text>().enabled = false;
            }
        }
    }

    /// <summary>
    /// Draws a row's progress from its point total in two parts. Points2 shows 1/1 in green only at
    /// exactly 5, otherwise 0/1 in grey. Points1 shows 4/4 in green at 4 or more, n/4 in light blue
    /// from 1 to 3, and 0/4 in grey at 0 or below. Examples: 3 gives 3/4 and 0/1; 4 gives 4/4 and
    /// 0/1; 5 gives 4/4 and 1/1.
    /// </summary>
    public void UpdateSkillDisplay(int skillPoints, int skillID)
    {
        if(skillPoints == 5)
        {
            GameObject.Find("Skill" + (skillID + 1) + "Points2").GetComponent<Text>().text = "1/1";
            GameObject.Find("Skill" + (skillID + 1) + "Points2").GetComponent<Text>().color = new Color(0, 1, 0);
        } else
        {
            GameObject.Find("Skill" + (skillID + 1) + "Points2").GetComponent<Text>().text = "0/1";
            GameObject.Find("Skill" + (skillID + 1) + "Points2").GetComponent<Text>().color = new Color(0.5f, 0.5f, 0.5f);
        }

        if (skillPoints >= 4)
        {
            GameObject.Find("Skill" + (skillID + 1) + "Points1").GetComponent<Text>().text = "4/4";
            GameObject.Find("Skill" + (skillID + 1) + "Points1").GetComponent<Text>().color = new Color(0, 1, 0);
        }else if (skillPoints >= 1)
        {
            GameObject.Find("Skill" + (skillID + 1) + "Points1").GetComponent<Text>().text = skillPoints + "/4";
            GameObject.Find("Skill" + (skillID + 1) + "Points1").GetComponent<Text>().color = new Color(0.75f, 0.75f, 1);
        } else
        {
            GameObject.Find("Skill" + (skillID + 1) + "Points1").GetComponent<Text>().text = "0/4";
            GameObject.Find("Skill" + (skillID + 1) + "Points1").GetComponent<Text>().color = new Color(0.5f, 0.5f, 0.5f);
        }
    }

    /// <summary>
    /// Ignored while an event runs. Resets currentCharacter to slot 0, puts the main buttons back
    /// at a fixed position rather than a swapped one, parks the skills panel, and refocuses Save
    /// Game.
    /// </summary>
    public void HideSkills()
    {
        if (EventController.currentEvent == string.Empty)
        {
            SoundController.PlaySound(SoundController.SND_MENU_CANCEL, true);
            currentCharacter = 0;
            skillsDisplayed = false;
            // This fixed position has to match where ShowSaveGames and ShowLanguages expect the
            // main buttons to sit, since they copy it.
            GameObject.Find("MainButtons").transform.localPosition = new Vector2(0, 296.4995f);
            GameObject.Find("Skills").transform.localPosition = new Vector2(10000, 10000);
            ChangeFocusedButton(BTN_SAVE_GAME, false);
        }
    }

    /// <summary>
    /// Spends one point on skill skillID only while GetActualPoints is above 0. Afterwards the row
    /// total, the remaining points and the progress display are all re-read from the character and
    /// attack, so they show whatever AddSkillPoints changed.
    /// </summary>
    public void AddSkillPoint(int skillID)
    {
        if(DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetActualPoints() > 0)
        {
            SoundController.PlaySound(SoundController.SND_MENU_OK, true);
            DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks()[skillID].AddSkillPoints(1);
            GameObject.Find("Skill" + (skillID + 1) + "_Points").GetComponent<Text>().text = "" + DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks()[skillID].GetSkillPoints();
            GameObject.Find("CharacterSkillPoints_Txt").GetComponent<Text>().text = "" + DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetActualPoints();
            UpdateSkillDisplay(DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks()[skillID].GetSkillPoints(), skillID);
        }
    }

    /// <summary>
    /// Removes one point from skill skillID via SubSkillPoints, then refreshes the same three
    /// displays as AddSkillPoint from the values the character now reports.
    /// </summary>
    public void SubSkillPoint(int skillID)
    {
        SoundController.PlaySound(SoundController.SND_MENU_OK, true);
        DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks()[skillID].SubSkillPoints(1);
        GameObject.Find("Skill" + (skillID + 1) + "_Points").GetComponent<Text>().text = "" + DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks()[skillID].GetSkillPoints();
        GameObject.Find("CharacterSkillPoints_Txt").GetComponent<Text>().text = "" + DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetActualPoints();
        UpdateSkillDisplay(DataController.getCharacterList()[DataController.getPlayerParty()[currentCharacter]].GetCharacterAttacks()[skillID].GetSkillPoints(), skillID);
    }

    /// <summary>
    /// Sums GetActualPoints over every party slot and shows the total followed by the localized
    /// suffix. For example, members with 2 and 3 unspent points show 5 plus the
    /// TOP_MENU_SKILL_POINTS text. A total of 0 or less empties the label.
    /// </summary>
    public void UpdateTopMenuSkillPoints()
    {
        int points = 0;
        for (int chID = 0; chID < DataController.getPartySize(); chID++)
        {
            points += DataController.getCharacterList()[DataController.getPlayerParty()[chID]].GetActualPoints();
        }
        if (points > 0)
        {
            GameObject.Find("TopSkillPoint_Txt").GetComponent<Text>().text = "" + points + " " + Messages_General.TOP_MENU_SKILL_POINTS.GetText(DataController.langID);
        }else
        {
            GameObject.Find("TopSkillPoint_Txt").GetComponent<Text>().text = string.Empty;
        }
    }

    /// <summary>
    /// Ignored while an event runs. Swaps the language list into the main buttons' place and
    /// focuses English. With one language or fewer, the Japanese button is parked so only English
    /// can be chosen.
    /// </summary>
    public void ShowLanguages()
    {
        if (EventController.currentEvent == string.Empty)
        {
            SoundController.PlaySound(SoundController.SND_MENU_OK, true);

            GameObject.Find("Languages").transform.localPosition = GameObject.Find("MainButtons").transform.localPosition;
            GameObject.Find("MainButtons").transform.localPosition = new Vector2(10000, 10000);
            ChangeFocusedButton(BTN_LANGUAGE_ENGLISH, false);

            if (DataController.numLangs <= 1)
            {
                GameObject.Find("Btn_LangJapanese").transform.localPosition = new Vector2(10000, 10000);
            }

            languagesDisplayed = true;
        }
    }

    /// <summary>
    /// Reverses ShowLanguages: the main buttons take the list's position, the list is parked, and
    /// focus returns to Save Game.
    /// </summary>
    public void HideLanguages()
    {
        if (EventController.currentEvent == string.Empty)
        {
            SoundController.PlaySound(SoundController.SND_MENU_CANCEL, true);
            languagesDisplayed = false;
            GameObject.Find("MainButtons").transform.localPosition = GameObject.Find("Languages").transform.localPosition;
            GameObject.Find("Languages").transform.localPosition = new Vector2(10000, 10000);
            ChangeFocusedButton(BTN_SAVE_GAME, false);
        }
    }

    /// <summary>
    /// Stores the new language id, then leaves the language list and closes the menu without a
    /// second cancel sound. HideLanguages runs first so languagesDisplayed is cleared and the main
    /// buttons are restored before the root is moved. menuDisplayed is cleared so the next Cancel
    /// reopens the menu with labels in the new language.
    /// </summary>
    public void ChangeLanguage(int langID)
    {
        DataController.langID = langID;
        HideLanguages();
        menuDisplayed = false;
        HideMenu(false);
    }
}
