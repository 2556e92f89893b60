/*
 * Kick attack whose damage grows with each skill point assigned; it uses improvementType 1, and
 * its descriptions are resolved once at construction.
 */
using UnityEngine;

public class MaiaKick : CharacterAttack
{
    public MaiaKick(string attackName, int attackMPCost, int attackMPGain, int attackDamage, 
    string damageSound, int battleEffect, int attackElement, int attackFlag = 0, int skillPoints = 0,
    int attackType = 0) : base(attackName, attackMPCost, attackMPGain, attackDamage, 
    damageSound, battleEffect, attackElement, attackFlag, skillPoints, attackType)
    {
        skillDescription1 = Messages_General.SKILL_MAIA_KICK_DESCRIPTION1.GetText(DataController.langID);
        skillDescription2 = Messages_General.SKILL_MAIA_KICK_DESCRIPTION2.GetText(DataController.langID);
        skillIcon = "Maia_Kick";
        improvementType = 1;// defend = 2, attack = 3. etc
    }


    public override int GetAttackDamage()
    {
        if (skillPoints > 0)
        {
            float damageIncreaseAmount = 0.0f;
            // The bonus sums 0.08 times each level, so 3 points give 0.08 + 0.16 + 0.24 = 0.48,
            // and base 10 becomes 10 + ceil(4.8) = 15. Rounding up means any nonzero bonus adds at
            // least 1.
            for (int i = 1; i <= skillPoints; i++)
            {
                damageIncreaseAmount += (0.08f * i);
            }
            return attackDamage + Mathf.CeilToInt((attackDamage * damageIncreaseAmount));
        }

        return attackDamage;
    }
}
