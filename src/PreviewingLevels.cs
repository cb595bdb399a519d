/*
 * Runs the camera preview shown before each level, then hands control to the player. Awake and
 * Start hide the controls and disable input. 0.6 seconds later the follow camera is turned off,
 * the level description is typed out, and the camera aims at a point in the spawned level while
 * zooming toward a per-level field of view. After five seconds, or when SwitchToGamePlay is called
 * directly, the screen fades to black, and 0.8 seconds later EnableControls restores the camera,
 * fog, HUD and joystick. In free mode on levels 0 and 1 it also shows a drag tutorial.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PreviewingLevels : MonoBehaviour
{
    private Camera mainCamera;
    public GameObject SkipButton;
    public GameObject blackImage;
    public GameObject controlsCanvas;
    public GameObject FlyPopup;
    public GameObject JoystickPopup;
    public GameObject Joystick;
    public GameObject TapToFirePopup;
    public GameObject fireBreathPopup;
    public GameObject levelDescriptionPanel;

    public GameObject frame;
    public Animator PointingFinger;
    [HideInInspector]
    public MeshRenderer pointingArrow;

    private SkinnedMeshRenderer playerRenderer;
   
    public GUITexture joystickBackground;
    public GUITexture joystickCursor;
    [HideInInspector]
    public Text[] controlsTexts;
    [HideInInspector]
    public Image[] controlsImages;

    public Image FrameImage;

    public Text DescriptionText;

    /// <summary>
    /// FinsihLine disables these map dots when the player crosses the finish line.
    /// </summary>
    public Image[] AIPlayerDots;

    private char[] characterArray;

    private Transform targetPoint;

    private Quaternion cameraDirection;

    private Vector3 differnceSourceToDestination;

    private float originalFieldOfView;
    private float previewFieldOfView;

    /// <summary>
    /// Seconds left in the preview; set to 5 in Awake and counted down in fixed steps.
    /// </summary>
    private float previewTime;

    [HideInInspector]
    public bool GamePlayStarted;
    [HideInInspector]
    public bool RunningModeVillagers;

    /// <summary>
    /// True only between PreviewBegin and SwitchToGamePlay. It gates all preview work in
    /// FixedUpdate, so the countdown stops once gameplay is switched to.
    /// </summary>
    private bool showPreview;

    private string text;

    private Coroutine typingRoutine;

    private GameObject manager;
    private LevelsDevelopment levelData;
    private EventHandler eventHandler;
    private FadeInOut fadeInOut;
    private StarsPerLevel starsPerLevel;
    [HideInInspector]
    public TapControl tapControl;
    void Awake()
    {
        RunningModeVillagers = false;

        // The logged level is one-based, so level index 0 logs LevelStart1.
        SingeltonBase<GAManager>.Instance.LogDesignEvent("GamePlay:LevelStart" + (UserPrefs.currentLevel + 1));
        manager = GameObject.FindWithTag("Manager");
        fadeInOut = manager.GetComponent<FadeInOut>();
        eventHandler = GameObject.FindWithTag("Hud").GetComponent<EventHandler>();
        levelData = manager.GetComponent<LevelsDevelopment>();
        starsPerLevel = manager.GetComponent<StarsPerLevel>();

        blackImage.SetActive(true);
        // A zero-duration fade makes the black overlay transparent at once, while its object stays
        // active for the later fades.
        blackImage.GetComponent<Image>().CrossFadeAlpha(0, 0, true);
        previewTime = 5;
        showPreview = false;
        mainCamera = Camera.main.GetComponent<Camera>();
        // The far clip plane is widened to 600 for the preview and cut back to 300 in
        // SwitchToGamePlay.
        mainCamera.farClipPlane = 600;
        originalFieldOfView = mainCamera.fieldOfView;
        LevelPreviewCameraView();
        controlsImages = controlsCanvas.GetComponentsInChildren<Image>();
        controlsTexts = controlsCanvas.GetComponentsInChildren<Text>();
        // Hides every text and image under the controls canvas instantly; EnableControls fades
        // them back in.
        fadeInOut.CrossFade(controlsTexts, controlsImages, 0, 0);
    }

    void Start()
    {
        playerRenderer = GameObject.FindWithTag("Player").GetComponentInChildren<SkinnedMeshRenderer>();
        tapControl = GameObject.FindWithTag("Player").GetComponent<TapControl>();

        // Input stays off during the preview: tap control returns in SwitchToGamePlay and the
        // joystick in EnableControls.
        tapControl.enabled = false;
        joystickBackground.enabled = false;
        joystickCursor.enabled = false;
        Joystick.GetComponent<EasyMobileJoystick>().enableJoyStick = false;

        Invoke("PreviewStart", 0.6f);

        // The pointing arrow is looked up only for level 0 outside free mode and stays null
        // otherwise.
        if (UserPrefs.currentLevel == 0 && Variables.currentModeType != Variables.ModeType.FREEMODE)
        {
            pointingArrow = GameObject.Find("PointingArrowLevel1").GetComponent<MeshRenderer>();
        }
    }
    void PreviewStart()
    {
        // The follow camera stays off for the whole preview and is turned back on in
        // EnableControls.
        mainCamera.GetComponent<SmoothFollow>().enabled = false;       
        Invoke("PreviewBegin", 0);
    }

    void PreviewBegin()
    {      
        levelDescriptionPanel.GetComponent<Animator>().SetBool("LevelDescription", true);

        LevelDescription();
        // Fog is cleared for the preview and set back to 0.002 in EnableControls.
        RenderSettings.fogDensity = 0;
        CalculateTargets();
        showPreview = true;
    }
    void CalculateTargets()
    {
        if (Variables.currentModeType == Variables.ModeType.FREEMODE)
        {
            // Free mode nests the target one level deeper, as the first child of the root's first
            // child. This needs LevelsDevelopment to have spawned the level already.
            targetPoint = levelData.CurrentLevelData.transform.GetChild(0).GetChild(0);
        }
        else
        {
            targetPoint = levelData.CurrentLevelData.transform.GetChild(0);
        }

    }
    void CalculateCameraDirection()
    {
        differnceSourceToDestination = targetPoint.position - mainCamera.transform.position;
        cameraDirection = Quaternion.LookRotation(differnceSourceToDestination);
        mainCamera.transform.rotation = cameraDirection;

    }
    void FixedUpdate()
    {
        if (showPreview)
        {
            CalculateCameraDirection();

            // Inside FixedUpdate Time.deltaTime equals the fixed step, so with 0.02 each step
            // closes 2 percent of the gap: going from 60 toward 10, the first step gives 59.
            mainCamera.fieldOfView = Mathf.Lerp(mainCamera.fieldOfView, previewFieldOfView, Time.deltaTime);
            PreviewDuration();
        }
    }
    void PreviewDuration()
    {      
        previewTime -= Time.deltaTime;
        if (previewTime <= 0)
        {
            SwitchToGamePlay();
        }
    }

    public void SwitchToGamePlay()
    {
        starsPerLevel.GameStarted = true;
        FrameImage.gameObject.SetActive(false);
        mainCamera.farClipPlane = 300;
        SkipButton.SetActive(false);
        blackImage.GetComponent<Image>().CrossFadeAlpha(1, 0.3f, true);
        showPreview = false;
        
        levelDescriptionPanel.SetActive(false);
        // Tap control is left off on levels 0 and 1 in every mode.
        if (UserPrefs.currentLevel != 0 && UserPrefs.currentLevel != 1)
        {
            tapControl.enabled = true;
            
        }
        // The 0.8 second delay means the 0.3 second fade to black has finished before the scene is
        // restored beneath it.
        Invoke("EnableControls", 0.8f);
        if (typingRoutine != null)
        {
            // Stopping the typing routine leaves the description with only the characters already
            // added.
            StopCoroutine(typingRoutine);
        }
    }
    void EnableControls()
    {
        playerRenderer.enabled = true;
        GamePlayStarted = true;
        RenderSettings.fogDensity = 0.002f;
        fadeInOut.CrossFade(eventHandler.Text, eventHandler.Images, 1, 0.4f);
        fadeInOut.CrossFade(controlsTexts, controlsImages, 1, 0.4f);
        blackImage.GetComponent<Image>().CrossFadeAlpha(0, 0.4f, true);
        mainCamera.GetComponent<SmoothFollow>().enabled = true;
        mainCamera.fieldOfView = originalFieldOfView;
        // The overlay fades out over 0.4 seconds and is destroyed at 0.5, just after that fade
        // ends.
        Destroy(blackImage, 0.5f);
        // The joystick stays hidden only on free mode levels 0 and 1, which show a drag tutorial
        // instead.
        if ((UserPrefs.currentLevel == 0 || UserPrefs.currentLevel == 1) && Variables.currentModeType == Variables.ModeType.FREEMODE)
        {
            joystickBackground.enabled = false;
            joystickCursor.enabled = false;
            Joystick.GetComponent<EasyMobileJoystick>().enableJoyStick = false;
        }
        else
        {
            joystickBackground.enabled = true;
            joystickCursor.enabled = true;
            Joystick.GetComponent<EasyMobileJoystick>().enableJoyStick = true;
        }

        if (Variables.currentModeType == Variables.ModeType.FREEMODE)
        {
            if (UserPrefs.currentLevel == 0)
            {
                text = "Drag up to fly";
                Invoke("Tutorial", 0.5f);
                PointingFinger.SetBool("GoUp", true);
                PointingFinger.GetComponent<Image>().enabled = true;
            }
            else if (UserPrefs.currentLevel == 1)
            {
                text = "Drag down to land";
                Invoke("Tutorial", 0.5f);
                PointingFinger.SetBool("GoDown", true);
                PointingFinger.GetComponent<Image>().enabled = true;
                // On level 1 the popup is moved to a fixed anchored position, and both its
                // rotation and its child's are reset to zero.
                FlyPopup.GetComponent<RectTransform>().anchoredPosition = new Vector2(-261, 507);
                FlyPopup.GetComponent<RectTransform>().rotation = Quaternion.Euler(0, 0, 0);
                FlyPopup.transform.GetChild(0).GetComponent<RectTransform>().rotation = Quaternion.Euler(0, 0, 0);
            }
        }
    }
    void Tutorial()
    {
        FlyPopup.SetActive(true);
        // The popup's first child must hold the Text that receives the message set in
        // EnableControls.
        FlyPopup.transform.GetChild(0).GetComponent<Text>().text = text;
    }
    void LevelDescription()
    {
        if (Variables.currentModeType == Variables.ModeType.FREEMODE)
        {
            SingeltonBase<GAManager>.Instance.LogDesignEvent("Gameplay:FreeMode");
            // Free mode always uses the last description entry; other modes index by the current
            // level.
            characterArray = Constants.LEVEL_DESCRIPTION[Constants.LEVEL_DESCRIPTION.Length - 1].ToCharArray();
        }
        else
        {
            characterArray = Constants.LEVEL_DESCRIPTION[UserPrefs.currentLevel].ToCharArray();
        
        }
        typingRoutine = StartCoroutine(TypingDescription());

    }

    IEnumerator TypingDescription()
    {
        DescriptionText.text = string.Empty;

        for (int index = 0; index < characterArray.Length; index++)
        {
            // One character is added every 0.02 seconds, so a 100-character description takes
            // about two seconds.
            yield return new WaitForSeconds(0.02f);
            DescriptionText.text += characterArray[index];

        }
    }
    /// <summary>
    /// Smaller values zoom further in: level 0 uses 10, levels 1 to 3 use 15, and every later level
    /// uses 5.
    /// </summary>
    void LevelPreviewCameraView()
    {
        if (UserPrefs.currentLevel == 0)
        {
            previewFieldOfView = 10;
        }
        else if (UserPrefs.currentLevel == 1)
        {
            previewFieldOfView = 15;
        }
        else if (UserPrefs.currentLevel == 2 || UserPrefs.currentLevel == 3)
        {
            previewFieldOfView = 15;
        }
        else
        {
            previewFieldOfView = 5;
        }

    }
}
