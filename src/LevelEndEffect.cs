/*
 * Plays a slow-motion camera shot when the player enters this trigger: the follow camera is
 * switched off and pulled toward the player's "LevelEnd" child, then everything is restored two
 * seconds later.
 */
using UnityEngine;

public class LevelEndEffect : MonoBehaviour {

    SmoothFollow MainCamera;

    Transform LevelEndEffectPoint;

    Refrences refObj;

    bool EndEffect;

	void Start ()
    {
        // The camera, manager references and effect point are looked up 0.2 seconds after Start
        // rather than immediately.
        Invoke("Start2",0.2f);
	}

    void Start2()
    {
        MainCamera = Camera.main.GetComponent<SmoothFollow>();
        refObj = GameObject.FindWithTag("Manager").GetComponent<Refrences>();
        LevelEndEffectPoint = refObj.Player.transform.FindChild ("LevelEnd");
    }

    void FixedUpdate ()
    {
        if (EndEffect)
        {
            // Each physics step moves the camera a fixed share of the remaining gap, which is 20
            // percent when the step is 0.02.
            MainCamera.transform.position = Vector3.Lerp(MainCamera.transform.position, LevelEndEffectPoint.position, Time.fixedDeltaTime * 10);
            MainCamera.transform.rotation = Quaternion.Lerp(MainCamera.transform.rotation, LevelEndEffectPoint.rotation, Time.fixedDeltaTime * 10);
        }
	}

    void OnTriggerEnter (Collider collide)
    {
        if (collide.CompareTag ("Player"))
        {
            MainCamera.enabled = false;
            EndEffect = true;
            Time.timeScale = 0.5f;
            // Invoke counts scaled time, so at half time scale this return comes after about four
            // real seconds.
            Invoke("ReturnBack", 2f);
        }
    }

    void ReturnBack()
    {
        MainCamera.enabled = true;
        EndEffect = false;
        Time.timeScale = 1;
    }
}
