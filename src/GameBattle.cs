/*
 * Describes one battle: up to four enemy IDs added one by one, a flag ID for victory, the map name
 * and the skill points the battle awards.
 */
using UnityEngine;

public class GameBattle : MonoBehaviour
{
    private static int MAX_ENEMIES = 4;
    private int[] enemyList = new int[MAX_ENEMIES];
    private int onVictoryFlag;
    private int numEnemies;
    public bool isOver;
    public bool enemyForcedStart;
    public string battleMap;
    //Skill points gained from battle
    private int skillPoints;

    public GameBattle(int skillPoints, int onVictoryFlag = 0, string battleMap = "ExpCenter_Battle_1")
    {
        this.battleMap = battleMap;
        this.onVictoryFlag = onVictoryFlag;
        this.skillPoints = skillPoints;
    }

    /// <summary>
    /// Returns the full four-slot array; slots at or past GetNumEnemies hold 0.
    /// </summary>
    public int[] GetEnemyList()
    {
        return enemyList;
    }
    /// <summary>
    /// Writes at index numEnemies and then advances it, so a fifth call throws
    /// IndexOutOfRangeException.
    /// </summary>
    public void AddEnemy(int enemyID)
    {
        enemyList[numEnemies] = enemyID;
        numEnemies++;
    }
    public int GetNumEnemies()
    {
        return numEnemies;
    }
    public void SetOnVictoryFlag(int flagID)
    {
        this.onVictoryFlag = flagID;
    }
    public int GetOnVictoryFlag()
    {
        return onVictoryFlag;
    }
    public int GetSkillPoints()
    {
        return skillPoints;
    }
}
