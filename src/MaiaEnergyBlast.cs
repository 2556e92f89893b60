/*
 * Energy blast attack whose damage ignores skill points. Its constructor resolves both
 * descriptions for DataController.langID once, so a later language change does not update them. It
 * also sets the icon key and improvementType 3.
 */
using UnityEngine;

public class MaiaEnergyBlast : CharacterAttack
{
    public MaiaEnergyBlast(string attackName, int attackMPCost, int attackMPGain, int attackDamage, 
    string damageSound, int battleEffect, int attackElement, int attackFlag = 0, int skillPoints = 0,
    int attackType = 0) : base(attackName, attackMPCost, attackMPGain, attackDamage, 
    damageSound, battleEffect, attackElement, attackFlag, skillPoints, attackType)
    {
        skillDescription1 = Messages_General.SKILL_MAIA_ENERGY_BLAST_DESCRIPTION1.GetText(DataController.langID);
        skillDescription2 = Messages_General.SKILL_MAIA_ENERGY_BLAST_DESCRIPTION2.GetText(DataController.langID);
        skillIcon = "Maia_Blast";
        improvementType = 3;// defend = 2, attack = 3. etc
    }

    public override int GetAttackDamage()
    {
        return attackDamage;
    }
}
