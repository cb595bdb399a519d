/*
 * Spawns the current level's prefab at the world origin at Start: the free mode prefab in free
 * mode, otherwise the AllLevelsData entry indexed by UserPrefs.currentLevel. PreviewingLevels
 * later reads CurrentLevelData to find its camera target.
 */
using UnityEngine;

public class LevelsDevelopment : MonoBehaviour {



    public GameObject[] AllLevelsData;
    [HideInInspector]
    public GameObject CurrentLevelData;

    public GameObject FreeModeData;


    void Start ()
    {
        GetData();
	}
	
	void Update ()
    {
       
	}
    void GetData()
    {
        if (Variables.currentModeType == Variables.ModeType.FREEMODE)
        {
            CurrentLevelData = Instantiate(FreeModeData, Vector3.zero, Quaternion.identity) as GameObject;
        }
        else
        {
            CurrentLevelData = Instantiate(AllLevelsData[UserPrefs.currentLevel], Vector3.zero, Quaternion.identity) as GameObject;
        }

    }
}
