/*
 * Turns screen taps into dragon fire attacks. Update raycasts each new left-button press from the
 * main camera, applying the cooldown, button, screen-area, range and tag checks. When a tap
 * passes, it stores the hit and switches the dragon to fire breath in flight or land breath on the
 * ground. throwFireBall, grouped as an animation trigger, then spawns a fireball aimed at the
 * stored hit point.
 */
using UnityEngine;

public class TapControl : MonoBehaviour {
	private Ray ray;
	private RaycastHit hit;
	
	
	public GameObject FireBall;
	public Transform FirePosition;
	public Transform NeckPosition;
	
	float CoolDownTimer;
	float coolDownValue;
	float DistanceBetweenPlayerAndTarget;
	float DistanceToFire;

	Vector3 Difference;
	Quaternion LookAt;

	[HideInInspector]
	public bool AnyButtonPress;
	
	private GameObject TempObj;
	private EasyMobileJoystick joystick;
	public DragonAnimationCotroller dragonAnimationController;
	public DragonController dragonController;
	
	private PreviewingLevels previewingLevels;
	private Rect motionStartingArea;
	#region Unity Callbacks
	
	void Awake () {
		// Taps inside this rect are ignored; mouse coordinates start at the bottom-left, so on a
		// 1920×1080 screen it spans 530×320 pixels from (20,20).
		motionStartingArea = new Rect(20,20,(Screen.width/4)+50,(Screen.height/4)+50);
		CoolDownTimer = 0f;
		coolDownValue = 0f;
		AnyButtonPress = false;
		DistanceToFire = 500f;

		// Single-player levels 0 and 1 start with tap-to-fire disabled.
		if(Variables.currentModeType == Variables.ModeType.SinglePlayerMode){
			if(UserPrefs.currentLevel == 0 || UserPrefs.currentLevel == 1){
				enabled = false;
			}
		}
	}
	void Start () {
		previewingLevels = GameObject.FindWithTag("Manager").GetComponent<PreviewingLevels>();
		joystick = GameObject.FindGameObjectWithTag("Joystick").GetComponent<EasyMobileJoystick>();
	}
	
	void Update () {
		// The timer keeps falling below zero between taps, so any negative value counts as ready.
		CoolDownTimer -= Time.deltaTime;
		
		if(CoolDownTimer <= 0f && !AnyButtonPress){
				if(Input.GetMouseButtonDown(0)){
				ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit tapHit;
				if(Physics.Raycast(ray,out tapHit)){
					if(!motionStartingArea.Contains(Input.mousePosition)){
							DistanceBetweenPlayerAndTarget = Vector3.Distance(transform.position,tapHit.point);
							// Taps farther than 500 units from the player, or on objects tagged
							// AvoidTouch, start no attack.
							if(FireBall && FirePosition && DistanceBetweenPlayerAndTarget <= DistanceToFire && !tapHit.transform.CompareTag("AvoidTouch")){
								hit = tapHit;
								if(dragonController.IsFlaying){
									// coolDownValue stays 0 in this component, so this reset adds
									// no delay; ground breaths do not touch the timer.
									CoolDownTimer = coolDownValue;
									dragonAnimationController.DragonAimation = DragonAnimationCotroller.AnimStates.firebreath;
									dragonAnimationController.ChnageAnimation();
								}else{
									dragonAnimationController.DragonAimation = DragonAnimationCotroller.AnimStates.landBreath;
									dragonAnimationController.ChnageAnimation();
								}
							}
					}
				}
			}
		}
	}

	#endregion
	#region Update Callbacks
	
	void OnDrawGizmos(){
		// Draws a line from the camera to the last accepted hit point in the editor.
		Gizmos.DrawLine(Camera.main.transform.position,hit.point);
		
	}
	#endregion
	#region Animation Triggers
	
	public void throwFireBall(){
		if(UserPrefs.currentLevel == 0){
			SingeltonBase<GAManager>.Instance.LogDesignEvent("Tutorial:TapToFire");
		}
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.FIREBALLSOUND);
		TempObj = (GameObject)Instantiate(FireBall,FirePosition.position,Quaternion.identity);
		// The fireball flies to the point of the latest accepted tap, not to a live target.
		TempObj.GetComponent<FireballObject>().TargetPosition = hit.point;
	}
	#endregion
	#region Normal Methods
	
	/// <summary>
	/// The tap-to-fire popup exists only in level 0, so other levels are left untouched.
	/// </summary>
	public void DisbaleTapToFirePopUp(){
		if(UserPrefs.currentLevel == 0){
			previewingLevels.TapToFirePopup.SetActive(false);
		}
	}
	#endregion


}
