/*
 * Slash attack that rolls for a critical hit on every GetAttackDamage call and records the
 * matching sound in damageSound. GetDamageSound must therefore be read after the damage call to
 * match the same roll, and each call rolls anew.
 */
using UnityEngine;

public class MasaruSlash : CharacterAttack
{
    public MasaruSlash(string attackName, int attackMPCost, int attackMPGain, int attackDamage, 
    string damageSound, int battleEffect, int attackElement, int attackFlag = 0, int skillPoints = 0,
    int attackType = 0) : base(attackName, attackMPCost, attackMPGain, attackDamage, 
    damageSound, battleEffect, attackElement, attackFlag, skillPoints, attackType)
    {
        skillDescription1 = Messages_General.SKILL_MASARU_SLASH_DESCRIPTION1.GetText(DataController.langID);
        skillDescription2 = Messages_General.SKILL_MASARU_SLASH_DESCRIPTION2.GetText(DataController.langID);
        skillIcon = "Masaru_Slash";
        improvementType = 1;// defend = 2, attack = 3. etc
    }


    public override int GetAttackDamage()
    {
        int actualDamage = attackDamage;
        if (skillPoints > 0)
        {
            //increase actual damage at max skill points
            if (skillPoints == 5)
            {
                // Truncates toward zero: base 15 becomes 22.
                actualDamage = (int)(actualDamage * 1.5);
            }
            //Formula for critical chance = skillPoints * 10 (max chance is 50%)
            int critChance = skillPoints * 10;
            // The upper bound is exclusive, giving 100 outcomes, so the chance is exactly
            // critChance percent.
            int critCheck = UnityEngine.Random.Range(0, 100);//random value from 0 to 99
            Debug.Log("Crit chance = " + critChance + ", randomCheck = " + critCheck);
            if (critCheck < critChance)//critical hit!
            {
                damageSound = SoundController.SND_SINGLE_GUNSHOT;
                // At 5 points a base of 15 crits for 44.
                return (actualDamage*2);
            }
        }
        // Also reached with 0 points, which never crit.
        damageSound = SoundController.SND_MASARU_STRIKE;
        return actualDamage;
    }
}
