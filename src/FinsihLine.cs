/*
 * Decides the level result when the player enters this finish trigger, using a counter of how many
 * racers have arrived. Every player or AI horse entry adds one, but only the player's arrival runs
 * the outcome check, marks the player's controller complete and hides the AI map dots.
 */
using UnityEngine;

public class FinsihLine : MonoBehaviour {

    /// <summary>
    /// Arrival order, reset only in Awake: if the player enters first it reads 1, and if one AI
    /// horse got there earlier the player's entry makes it 2.
    /// </summary>
    int PositionCount;

    GameOverManager GameOverObj;
    Refrences RefObj;
    Vector3 FinsihLinePosition;
    FadeInOut fadeInOut;
    EventHandler handle;
    PreviewingLevels previewObj;

    void Awake()
    {

        PositionCount = 0;
        GameOverObj = GameObject.FindWithTag("Manager").GetComponent<GameOverManager>();
        RefObj = GameObject.FindWithTag("Manager").GetComponent<Refrences>();
        previewObj = GameObject.FindWithTag("Manager").GetComponent<PreviewingLevels>();
        fadeInOut = GameObject.FindWithTag("Manager").GetComponent<FadeInOut>();
        handle = GameObject.FindWithTag("Hud").GetComponent<EventHandler>();
    }

    void OnTriggerEnter(Collider collide)
    {
        if (collide.CompareTag ("Player"))
        {
            
            PositionCount += 1;
            LevelCompletionLogic();
            RefObj.Player.GetComponent<PlayerController>().LevelComplete = true;
            DisableAIMapDots();
            
        }

        if (collide.CompareTag("AIHorses"))
        {
            PositionCount += 1;
        }

         
	}

    void LevelCompletionLogic()
    {
       

        // A count of 1 means the player crossed first and wins; any higher count means an AI horse
        // was ahead, so the level fails.
        if( PositionCount == 1)
        {
            GameOverObj.LevelComplete();
            WinningEffect();        
        }

        else if (PositionCount > 1)
        {
            GameOverObj.LevelFail();
        }

        // The HUD fades out over half a second in both outcomes.
        fadeInOut.CrossFade(handle.Text, handle.Images, 0, 0.5f);
    }
    void WinningEffect()
    {

        Invoke("PlayerJump", 0);

        FinsihLinePosition = RefObj.Player.transform.position + transform.forward* 2;

        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.AUDIENCECHEER);
        

    }

    void DisableAIMapDots()
    {
        for(int index =0; index<previewObj.AIPlayerDots.Length; index++)
        {
            previewObj.AIPlayerDots[index].enabled = false;
        }
    }

    void PlayerJump()
    {
        RefObj.Player.GetComponent<Animator>().SetBool("Jump", true);
    }
    
}
