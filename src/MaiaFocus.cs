/*
 * Focus attack, with improvementType 2, whose GetAttackDamage doubles the base value only at the
 * 5-point maximum. Its descriptions are resolved once in the constructor for the current language.
 */
using UnityEngine;

public class MaiaFocus : CharacterAttack
{
    public MaiaFocus(string attackName, int attackMPCost, int attackMPGain, int attackDamage, 
    string damageSound, int battleEffect, int attackElement, int attackFlag = 0, int skillPoints = 0,
    int attackType = 0) : base(attackName, attackMPCost, attackMPGain, attackDamage, 
    damageSound, battleEffect, attackElement, attackFlag, skillPoints, attackType)
    {
        skillDescription1 = Messages_General.SKILL_MAIA_FOCUS_DESCRIPTION1.GetText(DataController.langID);
        skillDescription2 = Messages_General.SKILL_MAIA_FOCUS_DESCRIPTION2.GetText(DataController.langID);
        skillIcon = "Maia_Heal";
        improvementType = 2;// defend = 2, attack = 3. etc
    }


    public override int GetAttackDamage()
    {
        // Exactly 5, the cap kept by AddSkillPoints; e.g. base 10 returns 20, while 4 points still
        // return 10.
        if (skillPoints == 5)
        {
            return attackDamage * 2;
        }
        return attackDamage;
    }
}
