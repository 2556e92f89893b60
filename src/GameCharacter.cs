/*
 * Tracks one character's battle state: current and maximum HP and MP, element, death sound,
 * attacks and earned skill points. SetData must run first, since it stores the maximums in
 * initialHP and initialMP and supplies the attacks array that GetActualPoints walks. Damage and MP
 * use subtract with no lower bound, while heals and restores clamp to the maximums, and
 * ResetCharacter restores both after a battle. Earned skill points map through fixed thresholds to
 * a tier of 0 to 10, from which the points already placed on each attack are subtracted.
 */
using UnityEngine;

public class GameCharacter : MonoBehaviour
{

    private string characterName;
    private string characterShortName;
    private string characterPortrait;
    private int characterMP;
    private int initialMP;
    private int characterHP;
    private int initialHP;
    private int characterElement = ElementEnum.NONE;
    //Player Skills
    private int skillPoints;
    private string deathSound;
    /// <summary>
    /// Countdown used by AffectUnstableAlien; unstableAlienMax is its reload value, and a max of 0
    /// turns it off.
    /// </summary>
    private int unstableAlien;
    private int unstableAlienMax;
    private CharacterAttack[] characterAttacks;

    public GameCharacter()
    {
    }
    public void SetData(string characterName, string characterShortName, string characterPortrait,
        int characterHP, int characterMP, CharacterAttack[] characterAttacks, int skillPoints = 0, string deathSound = "")
    {
        this.characterName = characterName;
        this.characterShortName = characterShortName;
        this.characterPortrait = characterPortrait;
        this.characterHP = characterHP;
        this.characterMP = characterMP;
        this.initialHP = characterHP;
        this.initialMP = characterMP;
        this.characterAttacks = characterAttacks;
        this.skillPoints = skillPoints;
        this.deathSound = deathSound;
    }
    public CharacterAttack[] GetCharacterAttacks()
    {
        return characterAttacks;
    }
    public string GetCharacterName()
    {
        return characterName;
    }
    public string GetCharacterShortName()
    {
        return characterShortName;
    }
    public string GetCharacterPortrait()
    {
        return characterPortrait;
    }
    public int GetCharacterHP()
    {
        return characterHP;
    }
    public int GetCharacterMP()
    {
        return characterMP;
    }
    public int GetInitialHP()
    {
        return initialHP;
    }
    public int GetInitialMP()
    {
        return initialMP;
    }
    public int GetElement()
    {
        return characterElement;
    }
    public void SetDeathSound(string deathSound)
    {
        this.deathSound = deathSound;
    }
    public string GetDeathSound()
    {
        return deathSound;
    }
    public void SetCharacterName(string characterName)
    {
        this.characterName = characterName;
    }
    /// <summary>
    /// Also raises or lowers the maximum, so the character ends at full HP.
    /// </summary>
    public void SetCharacterHP(int characterHP)
    {
        this.characterHP = characterHP;
        initialHP = characterHP;
    }
    public void SetElement(int element)
    {
        this.characterElement = element;
    }
    public void SetUnstableAlienMax(int unstableAlien)
    {
        this.unstableAlien = unstableAlien;
        this.unstableAlienMax = unstableAlien;
    }
    public int GetUnstableAlienMax()
    {
        return unstableAlienMax;
    }
    /// <summary>
    /// Decrements the countdown and returns true when it reaches 0, reloading it. With a maximum of
    /// 3, calls return false, false, true, and then the cycle repeats.
    /// </summary>
    public bool AffectUnstableAlien()
    {
        if (unstableAlienMax == 0)
        {
            return false;
        }
        unstableAlien--;
        if (unstableAlien <= 0)
        {
            unstableAlien = unstableAlienMax;
            return true;
        }
        return false;
    }
    //Damage/Heal character, return whether character should be dead or not 
    public bool DamageCharacter(int damageAmount)
    {
        // No lower clamp: HP may go negative, which IsDead treats as dead.
        characterHP -= damageAmount;
        Debug.Log(characterName + " damanged, hp is now at " + characterHP);
        return this.IsDead();
    }
    public void HealCharacter(int healAmount)
    {
        characterHP += healAmount;
        Debug.Log(characterName + "healed, hp is now at " + characterHP);
        // The clamp runs after the log line, so the logged value can exceed initialHP.
        if (characterHP > initialHP)
        {
            characterHP = initialHP;
        }
    }
    /// <summary>
    /// Does not check for enough MP; the value can go below 0 if the caller does not check first.
    /// </summary>
    public void UseMP(int mpAmount)
    {
        characterMP -= mpAmount;
    }
    public void RestoreMP(int mpAmount)
    {
        characterMP += mpAmount;
        if (characterMP > initialMP)
        {
            characterMP = initialMP;
        }
    }
    //Reset player back to default state after battle
    public void ResetCharacter()
    {
        characterHP = initialHP;
        characterMP = initialMP;
    }
    //Check if character is dead
    public bool IsDead()
    {
        if (characterHP <= 0)
        {
            return true;
        }
        return false;
    }
    public int GetSkillPoints()
    {
        return skillPoints;
    }
    public void SetSkillPoints(int skillPoints)
    {
        this.skillPoints = skillPoints;
    }
    public void AddSkillPoints(int skillPoints)
    {
        this.skillPoints += skillPoints;
        Debug.Log("YAY! I now have this many skill points: " + this.skillPoints);
    }
    /// <summary>
    /// Turns the cumulative skillPoints into a tier, then subtracts the points assigned to each
    /// attack. With 40 points the tier is 6; attacks holding 2 and 1 leave 3 to spend. The result
    /// can be negative if the attacks hold more than the tier.
    /// </summary>
    public int GetActualPoints()
    {
        int actualPoints = 0;
        // Tiers 1 to 10 start at 1, 2, 4, 10, 20, 35, 50, 75, 110 and 160 points; below 1 the tier
        // is 0.
        if (skillPoints >= 160)
        {
            actualPoints = 10;
        }
        else if (skillPoints >= 110)
        {
            actualPoints = 9;
        }
        else if (skillPoints >= 75)
        {
            actualPoints = 8;
        }
        else if (skillPoints >= 50)
        {
            actualPoints = 7;
        }
        else if (skillPoints >= 35)
        {
            actualPoints = 6;
        }
        else if (skillPoints >= 20)
        {
            actualPoints = 5;
        }
        else if (skillPoints >= 10)
        {
            actualPoints = 4;
        }
        else if (skillPoints >= 4)
        {
            actualPoints = 3;
        }
        else if (skillPoints >= 2)
        {
            actualPoints = 2;
        }
        else if (skillPoints >= 1)
        {
            actualPoints = 1;
        }
        // characterAttacks must be set by SetData first, or this throws NullReferenceException.
        for (int i = 0; i < characterAttacks.Length; i++)
        {
            actualPoints -= characterAttacks[i].GetSkillPoints();
        }
        return actualPoints;
    }
    /// <summary>
    /// Returns the threshold of the next tier, matching the cutoffs in GetActualPoints; e.g. 40
    /// returns 50, and 160 or more returns 0 as the top tier. Both methods must change together.
    /// </summary>
    public int GetForNextPoints()
    {
        if (skillPoints >= 160)
        {
            return 0;
        }
        if (skillPoints >= 110)
        {
            return 160;
        }
        if (skillPoints >= 75)
        {
            return 110;
        }
        if (skillPoints >= 50)
        {
            return 75;
        }
        if (skillPoints >= 35)
        {
            return 50;
        }
        if (skillPoints >= 20)
        {
            return 35;
        }
        if (skillPoints >= 10)
        {
            return 20;
        }
        if (skillPoints >= 4)
        {
            return 10;
        }
        if (skillPoints >= 2)
        {
            return 4;
        }
        if (skillPoints >= 1)
        {
            return 2;
        }
        return 1;
    }
}
