/*
 * Holds the data for one battle attack: name, MP cost and gain, base damage, sound, effect,
 * element, flag, type and the skill points assigned to it. The constructor fills every field
 * except the skill descriptions, icon and improvementType, which stay null or 0 here and are set
 * by subclass constructors such as MaiaKick. Damage is read through the virtual GetAttackDamage,
 * which subclasses override to scale it by skillPoints. AddSkillPoints and SubSkillPoints keep
 * that count between 0 and 5.
 */
using UnityEngine;

public class CharacterAttack : MonoBehaviour
{
    /// <summary>
    /// Values for attackType; the constructor default of 0 matches the damage-enemies type.
    /// </summary>
    public static int ATTACK_TYPE_DAMAGE_ENEMIES = 0;
    public static int ATTACK_TYPE_HEAL_ALLIES = 1;
    protected string attackName;
    protected int attackMPCost;
    protected int attackMPGain;
    protected int attackDamage;
    protected int battleEffect;
    protected int attackElement;
    protected int attackFlag;
    protected int attackType;
    //Skill points applied to THIS attack
    protected int skillPoints;
    protected string skillDescription1;
    protected string skillDescription2;
    protected int improvementType;// defend = 2, attack = 3. etc
    protected string damageSound;
    protected string skillIcon;
    public CharacterAttack(string attackName, int attackMPCost, int attackMPGain, int attackDamage, 
    string damageSound, int battleEffect, int attackElement, int attackFlag = 0, 
    int skillPoints = 0, int attackType = 0)
    {
        this.attackName = attackName;
        this.attackMPCost = attackMPCost;
        this.attackMPGain = attackMPGain;
        this.attackDamage = attackDamage;
        this.damageSound = damageSound;
        this.battleEffect = battleEffect;
        this.attackElement = attackElement;
        this.attackFlag = attackFlag;
        this.skillPoints = skillPoints;
        this.attackType = attackType;
    }

    public string GetAttackName()
    {
        return attackName;
    }
    public int GetAttackMPCost()
    {
        return attackMPCost;
    }
    public int GetAttackMPGain()
    {
        return attackMPGain;   
    }
    public string GetDamageSound()
    {
        return damageSound;
    }
    public int GetBattleEffect()
    {
        return battleEffect;
    }
    public int GetAttackElement()
    {
        return attackElement;
    }
    public int GetAttackFlag()
    {
        return attackFlag;
    }
    public string GetSkillDescription1()
    {
        return skillDescription1;
    }
    public string GetSkillDescription2()
    {
        return skillDescription2;
    }
    public int GetSkillPoints()
    {
        return skillPoints;
    }
    public int GetAttackType()
    {
        return attackType;
    }
    public void SetSkillPoints(int skillPoints)
    {
        this.skillPoints = skillPoints;
    }
    /// <summary>
    /// Clamps the total at 5, e.g. 4 plus 3 gives 5; SetSkillPoints does no clamping at all.
    /// </summary>
    public void AddSkillPoints(int skillPoints)
    {
        this.skillPoints += skillPoints;
        if (this.skillPoints > 5)
        {
            this.skillPoints = 5;
        }
    }
    /// <summary>
    /// Clamps at 0, e.g. 2 minus 3 gives 0.
    /// </summary>
    public void SubSkillPoints(int skillPoints)
    {
        this.skillPoints -= skillPoints;
        if (this.skillPoints < 0)
        {
            this.skillPoints = 0;
        }
    }
    /// <summary>
    /// Subclasses override this to scale by skillPoints; the base returns the constructor value
    /// unchanged.
    /// </summary>
    public virtual int GetAttackDamage()
    {
        return attackDamage;
    }
     public string GetSkillIcon()
     {
        return skillIcon;
     }
     public int GetImprovementType()
     {
        return improvementType;
     }
}
