/*
 * Runs one scene as a fixed chain of treatment steps: blood pressure, stethoscope, injection, a
 * cut-and-bandage step that only Character1 gets, then neck, nose and arm procedures, ending with
 * Retry and Home buttons. Each step hands off to the next through an iTween oncomplete callback on
 * the shared "tray" object, an Invoke delay, or a click handler. Each handler therefore expects
 * the step before it to have run and its named objects to still exist. Items are shown or hidden
 * by setting tk2dSprite alpha and turning colliders or tk2dButton components on and off. Progress
 * counters live in static GeneralClass fields that Start resets.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class TreatmentScene : MonoBehaviour
{
    /// <summary>
    /// Static singleton reference, set by Start only when it is still null.
    /// </summary>
    public static TreatmentScene instance;
    /// <summary>
    /// Only the one matching GeneralClass.character is activated in Start.
    /// </summary>
    public GameObject character1,character2,character3;
    /// <summary>
    /// Static, and this class never resets it, so it keeps adding up across reloads of this scene.
    /// Its only reader is the print in HandleBrokenArm.
    /// </summary>
    static float timer;
    /// <summary>
    /// HandlePointerColor uses pointerarr only for its Length and finds each pointer by the name
    /// "pointer" plus an index. ShowNumber reveals every sprite in numberarr.
    /// </summary>
    public GameObject[] pointerarr,numberarr;
    void Start()
    {
        // Unity's overloaded == treats a destroyed instance from an earlier load as null, so a
        // fresh scene load replaces the stale reference.
        if (instance == null)
        {
            instance = this;
        }
        if (GameObject.Find("BgSound") != null)
        {
            GameObject.Find("BgSound").GetComponent<AudioSource>().Play();
        }

        // Resets the shared counters on every scene start, so HandlePumpPracer, HandleGerms and
        // HandleBrokenBones count from these values.
        GeneralClass.level = "TreatmentScene";
        GeneralClass.bloodpressurevalue = 100;
        GeneralClass.pumpcount = 1;
        GeneralClass.germcount = 1;
        GeneralClass.noseitemcount = 1;

        // If the string matches none of the three names, no character is activated.
        if(GeneralClass.character=="Character1")
        {
            character1.SetActive(true);
        }
        else if (GeneralClass.character == "Character2")
        {
            character2.SetActive(true);
        }
        else if (GeneralClass.character == "Character3")
        {
            character3.SetActive(true);
        }
        // Makes the cuff visible on the tray before the tray slides in.
        GameObject.Find("bloodpressuretray").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        // Slides the tray in over 5 seconds. iTween then calls HandleBloodPressure by name on this
        // object, so renaming a handler means changing this string too. The same hand-off pattern
        // is used for every later step.
        iTween.MoveTo(GameObject.Find("tray"),iTween.Hash("x",-2.683166,"y",-2.360512f,"time",5f,"easetype",iTween.EaseType.linear,"oncomplete","HandleBloodPressure","oncompletetarget",this.gameObject));
    }

    // Update is called once per frame
    void Update()
    {
        timer = timer + Time.deltaTime;
    }
    /// <summary>
    /// Runs when the tray arrives. It shows only the first pointer and turns on both cuff colliders
    /// so the player can pick up the cuff.
    /// </summary>
    void HandleBloodPressure()
    {
        HandlePointerColor();
        GameObject.Find("pointer1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        // Adds a new DownArrowEffect on every call. The pointer is hidden again by
        // HandlePointerColor, not by removing this component.
        GameObject.Find("pointer1").AddComponent<DownArrowEffect>();
        GameObject.Find("bloodpressuretray").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("bloodpressmachineOnArm").GetComponent<BoxCollider>().enabled = true;
    }
    /// <summary>
    /// Hides the tray cuff and disables both colliders, so picking up the cuff cannot fire a second
    /// time.
    /// </summary>
    public void HandleBloodPressureTray()
    {
        HandlePointerColor();
        GameObject.Find("bloodpressuretray").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("bloodpressuretray").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("bloodpressmachineOnArm").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("bloodpressuretray").transform.localScale = new Vector3(0.5f, 0.5f,1);
    }
    /// <summary>
    /// Each call shows the value before adding 20. With Start's values 100 and 1, calls one to
    /// three show 100, 120 and 140 and leave pumpcount at 4. The fourth call takes the else branch.
    /// </summary>
    void HandlePumpPracer()
    {
        if (GeneralClass.pumpcount < 4)
        {
            GameObject.Find("pumppracer").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameObject.Find("BloodPressureSound").GetComponent<AudioSource>().Play();
            GameObject.Find("pumppracer").GetComponent<Animation>().Play("PumpPracerAnimation");
            GameObject.Find("TextMesh").GetComponent<tk2dTextMesh>().text = GeneralClass.bloodpressurevalue.ToString();
            GeneralClass.bloodpressurevalue += 20;
            GeneralClass.pumpcount++;
        }
        else
        {
            GameObject.Find("pumppracer").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameObject.Find("BloodPressureSound").GetComponent<AudioSource>().Play();
            GameObject.Find("pumppracer").GetComponent<Animation>().Play("PumpPracerAnimation");
            // With Cube's collider off from the fourth pump, the cuff takes no more clicks.
            GameObject.Find("Cube").GetComponent<BoxCollider>().enabled = false;
            // After 2 seconds the display is set to a fixed 120, whatever bloodpressurevalue has
            // reached. Three seconds later the machine is removed.
            Invoke("WaitForBloodPressureValue", 2);
        }
    }
    void WaitForBloodPressureValue()
    {
        GameObject.Find("TextMesh").GetComponent<tk2dTextMesh>().text = 120.ToString();
        Invoke("BackBloodPressureMachineToTray", 3);
    }
    /// <summary>
    /// Destroys both cuff objects before the tray leaves, so later Find calls for them return null.
    /// </summary>
    void BackBloodPressureMachineToTray()
    {
        Destroy(GameObject.Find("bloodpressmachineOnArm"));
        Destroy(GameObject.Find("bloodpressuretray"));
        iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("x", -7.278811f, "y", -2.320375f, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "HandleStethoMovement", "oncompletetarget", this.gameObject));
    }
    /// <summary>
    /// Shows the stethoscope on the tray, then brings the tray back in for the next step.
    /// </summary>
    void HandleStethoMovement()
    {
        GameObject.Find("stethotray").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("x", -2.683166, "y", -2.360512f, "time", 5f, "easetype", iTween.EaseType.linear, "oncomplete", "HandleStethoEffect", "oncompletetarget", this.gameObject));
    }
    void HandleStethoEffect()
    {
        HandlePointerColor();
        GameObject.Find("pointer2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("pointer2").AddComponent<DownArrowEffect>();
        // The alpha is 1 from HandleStethoMovement unless HandleStethoTray has already hidden the
        // tray item. In that case the colliders stay off.
        if (GameObject.Find("stethotray").GetComponent<tk2dSprite>().color.a > 0)
        {
            GameObject.Find("stethotray").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("stetho").GetComponent<BoxCollider>().enabled = true;
        }
    }
    /// <summary>
    /// Starts the heartbeat animation, and HandleStetho tears down the stethoscope 5 seconds later.
    /// </summary>
    public void HandleStethoTray()
    {
        HandlePointerColor();
        GameObject.Find("stethotray").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("stethotray").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("heartbeat").GetComponent<Animation>().Play("HeartBeatAnimation");
        Invoke("HandleStetho", 5);
    }
    /// <summary>
    /// Stops the ECG sound before destroying the machine, then sends the tray out toward the
    /// injection step.
    /// </summary>
    void HandleStetho()
    {
        Destroy(GameObject.Find("stetho"));
        GameObject.Find("EcgSound").GetComponent<AudioSource>().Stop();
        Destroy(GameObject.Find("ecgmachine"));
        Destroy(GameObject.Find("stethotray"));
        iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("x", -7.278811f, "y", -2.320375f, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete","HandleInjectionMovement","oncompletetarget",this.gameObject));
    }
    /// <summary>
    /// Makes every sprite in numberarr fully opaque. An empty array changes nothing.
    /// </summary>
    public void ShowNumber()
    {
        for(int i=0;i< numberarr.Length;i++)
        {
            numberarr[i].GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
        }
    }
    /// <summary>
    /// Three tray sprites are shown together before the tray slides in, and HandleInjection hides
    /// all three.
    /// </summary>
    void HandleInjectionMovement()
    {
        GameObject.Find("injectiontray").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("injectionbacktray").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
        GameObject.Find("medicinetray").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("x", -2.683166, "y", -2.360512f, "time", 5f, "easetype", iTween.EaseType.linear, "oncomplete", "HandleInjectionEffect", "oncompletetarget", this.gameObject));
    }
    /// <summary>
    /// Swaps the lips sprites, showing lips2 and hiding lips1. HandleInjectionMedicine swaps them
    /// back when the syringe is empty.
    /// </summary>
    public void HandleInjection()
    {
        HandlePointerColor();
        GameObject.Find("injectiontray").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("injectionbacktray").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("medicinetray").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("lips2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("lips1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
    }
    void HandleInjectionEffect()
    {
        HandlePointerColor();
        GameObject.Find("pointer3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("pointer3").AddComponent<DownArrowEffect>();
        GameObject.Find("injectiontray").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("injection").GetComponent<BoxCollider>().enabled = true;
    }
    /// <summary>
    /// Each call shrinks the medicine's x scale by 0.5 and forces y and z to 1. Starting from 1,
    /// for example, the calls give 0.5, then 0, and the third call takes the else branch. A start
    /// of 0.7 would go to 0.2 and then -0.3 before ending.
    /// </summary>
    void HandleInjectionMedicine()
    {
        GameObject.Find("injectiontray").GetComponent<BoxCollider>().enabled = false;
        if (GameObject.Find("injectionmedicine").transform.localScale.x > 0)
        {
            GameObject.Find("injectionmedicine").transform.localScale = new Vector3(GameObject.Find("injectionmedicine").transform.localScale.x - 0.5f, 1, 1);
        }
        else
        {
            Destroy(GameObject.Find("injection"));
            Destroy(GameObject.Find("injectiontray"));
           GameObject.Find("lips2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameObject.Find("lips1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            // This tray move has no oncomplete. The next step is started by the Invoke below.
            iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("x", -7.278811f, "y", -2.320375f, "time", 3f, "easetype", iTween.EaseType.linear));
            // Only Character1 gets the cut-and-bandage steps, after 5 seconds. Other characters go
            // straight to the neck step after 1 second.
            if (GeneralClass.character == "Character1")
            {
                Invoke("HandleCeazer", 5);
            }
            else
            {
                Invoke("HandleNeck", 1);
            }
        }
    }
    void HandleInjectionBackToTray()
    {

    }
    /// <summary>
    /// Turns on the tool's collider and sprite, then brings the tray in. HandleCeazerEffect also
    /// enables image1.
    /// </summary>
    void HandleCeazer()
    {
        GameObject.Find("ceazer").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("ceazer").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("x", -2.683166, "y", -2.360512f, "time", 5f, "easetype", iTween.EaseType.linear, "oncomplete", "HandleCeazerEffect", "oncompletetarget", this.gameObject));
    }

    void HandleCeazerEffect()
    {
        GameObject.Find("ceazer").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("image1").GetComponent<BoxCollider>().enabled = true;

    }

    /// <summary>
    /// Destroys the tool and both images and disables cut1's collider, then sends the tray out and
    /// continues with HandleBandage.
    /// </summary>
    public void HandleCeazerBack()
    {
        Destroy(GameObject.Find("ceazer"));
        Destroy(GameObject.Find("image1"));
        Destroy(GameObject.Find("image2"));
        GameObject.Find("cut1").GetComponent<BoxCollider>().enabled = false;
        iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("x", -7.278811f, "y", -2.320375f, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "HandleBandage", "oncompletetarget", this.gameObject));

    }
    void HandleBandage()
    {
        GameObject.Find("bendage").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("x", -2.683166, "y", -2.360512f, "time", 5f, "easetype", iTween.EaseType.linear, "oncomplete", "HandleBandageEffect", "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// Also enables armredness's collider, which HandleArm enables again later.
    /// </summary>
    void HandleBandageEffect()
    {
        GameObject.Find("bendage").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("armredness").GetComponent<BoxCollider>().enabled = true;
    }
    /// <summary>
    /// The tray's oncomplete here is HandleNeck, which joins the path that other characters reach
    /// directly from the injection step.
    /// </summary>
    public void HandleBandageBack()
    {
        GameObject.Find("bendage").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("bendage").GetComponent<BoxCollider>().enabled = false;
        iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("x", -7.278811f, "y", -2.320375f, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete","HandleNeck","oncompletetarget",this.gameObject));
    }

    /// <summary>
    /// Shows pointer4 and enables the neck button. The neck view opens from HandleNeckClick.
    /// </summary>
    void HandleNeck()
    {
        HandlePointerColor();
        GameObject.Find("pointer4").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("pointer4").AddComponent<DownArrowEffect>();
        GameObject.Find("neckredness").GetComponent<tk2dButton>().enabled = true;
    }

    /// <summary>
    /// Shows the neck close-up with four germs over blackscreen and enables a button on each germ.
    /// </summary>
    void HandleNeckClick()
    {
        HandlePointerColor();
        GameObject.Find("thirod").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("germ1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("germ2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("germ3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("germ4").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("neckmirror").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("blackscreen").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("germ1").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("germ2").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("germ3").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("germ4").GetComponent<tk2dButton>().enabled = true;
    }
    /// <summary>
    /// Start sets germcount to 1, and each germ index from 1 to 4 adds one, so the fourth removal
    /// makes it exactly 5. Any other index changes nothing and only re-runs the check.
    /// </summary>
    void HandleGerms(int germ)
    {
        if(germ==1)
        {
            GameObject.Find("PushSound").GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("germ1"));
            GeneralClass.germcount++;
        }
        else if(germ==2)
        {
            GameObject.Find("PushSound").GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("germ2"));
            GeneralClass.germcount++;
        }
        else if (germ == 3)
        {
            GameObject.Find("PushSound").GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("germ3"));
            GeneralClass.germcount++;
        }
        else if (germ == 4)
        {
            GameObject.Find("PushSound").GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("germ4"));
            GeneralClass.germcount++;
        }
        // The check uses ==, so it fires once, when the count reaches 5. The neck panel slides
        // away after a 1 second delay and the dark backdrop is hidden.
        if (GeneralClass.germcount == 5)
        {
            iTween.MoveTo(GameObject.Find("NeckTreatment"), iTween.Hash("x", 6.5f, "y", -0.85f, "time", 3f,"delay",1f, "easetype", iTween.EaseType.linear, "oncomplete", "CompleteNeckOperation", "oncompletetarget", this.gameObject));
            GameObject.Find("blackscreen").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        }
    }

    /// <summary>
    /// Clears the neck redness, then slides the nose panel in and continues with HandleNose.
    /// </summary>
    void CompleteNeckOperation()
    {
        GameObject.Find("neckredness").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        iTween.MoveTo(GameObject.Find("NoseTreatment"), iTween.Hash("x", 0.05f, "y", -0.34f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "HandleNose", "oncompletetarget", this.gameObject));
    }

    void HandleNose()
    {
        HandlePointerColor();
        GameObject.Find("pointer5").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("pointer5").AddComponent<DownArrowEffect>();
        GameObject.Find("noseredness").GetComponent<tk2dButton>().enabled = true;
    }

    /// <summary>
    /// Opens the nose view over blackscreen. Only bonedown gets a button; the blood objects get
    /// colliders.
    /// </summary>
    void HandleNoseClick()
    {
        HandlePointerColor();
        GameObject.Find("nosemirror").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("noseinner").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("noseblood").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("boneup").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("bonedown").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("blackscreen").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("bonedown").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("noseblood").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("nosebloodcube").GetComponent<BoxCollider>().enabled = true;
    }
    /// <summary>
    /// Does nothing unless noseitemcount is exactly 2. Start sets it to 1, and this class never
    /// changes it.
    /// </summary>
    void HandleBrokenBones()
    {
        if(GeneralClass.noseitemcount==2)
        {
            GameObject.Find("BoneSound").GetComponent<AudioSource>().Play();
            // Sets the lower bone's rotation to a fixed angle and disables its button, so it can
            // be set only once.
            GameObject.Find("bonedown").transform.localEulerAngles=new Vector3(0.52f,0.7f,1.364f);
            GameObject.Find("bonedown").GetComponent<tk2dButton>().enabled = false;
            iTween.MoveTo(GameObject.Find("NoseTreatment"), iTween.Hash("x", 6.5f, "y", -0.57f, "time", 3f,"delay",1f, "easetype", iTween.EaseType.linear, "oncomplete", "CompleteNoseOperation", "oncompletetarget", this.gameObject));
            GameObject.Find("blackscreen").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        }
    }
    /// <summary>
    /// Clears the nose redness and brings in the arm panel, which leads on to HandleArm.
    /// </summary>
    void CompleteNoseOperation()
    {
        GameObject.Find("noseredness").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        iTween.MoveTo(GameObject.Find("ArmTreatment"), iTween.Hash("x", 0.02f, "y",0.05f , "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "HandleArm", "oncompletetarget", this.gameObject));
    }
    void HandleArm()
    {
        HandlePointerColor();
        GameObject.Find("pointer6").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("pointer6").AddComponent<DownArrowEffect>();
        GameObject.Find("armredness").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("armredness").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("armredness").GetComponent<BoxCollider>().enabled = true;
    }
    /// <summary>
    /// Shows the X-ray with both bone sprites over blackscreen and enables only the broken bone's
    /// button.
    /// </summary>
    void HandleArmClick()
    {
        HandlePointerColor();
        GameObject.Find("xray").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("bone").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("brokenbone").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("blackscreen").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("brokenbone").GetComponent<tk2dButton>().enabled = true;
    }
    void HandleBrokenArm()
    {
        // The X-ray alpha is set to 1 only in HandleArmClick, so this does nothing until the X-ray
        // view has been opened.
        if (GameObject.Find("xray").GetComponent<tk2dSprite>().color.a > 0)
        {
            GameObject.Find("BoneSound").GetComponent<AudioSource>().Play();
            GameObject.Find("brokenbone").transform.localEulerAngles = new Vector3(2.381817f,-1.379285f, 22.813f);
            GameObject.Find("brokenbone").GetComponent<tk2dButton>().enabled = false;
            iTween.MoveTo(GameObject.Find("ArmTreatment"), iTween.Hash("x", 6.5f, "y", -0.57f, "time", 3f,"delay",1f, "easetype", iTween.EaseType.linear, "oncomplete", "ShowButtons", "oncompletetarget", this.gameObject));
            GameObject.Find("blackscreen").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            // Logs the seconds counted in the static timer.
            print(timer);
        }
    }
    /// <summary>
    /// Hides pointer1 through pointerN, where N is pointerarr's length. Every such name must exist
    /// in the scene, because a failed Find leaves nothing to call GetComponent on.
    /// </summary>
    void HandlePointerColor()
    {
        for(int i=1;i<=pointerarr.Length;i++)
        {
            GameObject.Find("pointer" + i).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        }
    }
    /// <summary>
    /// This is the end of the chain. It clears the arm redness and shows and enables both end
    /// buttons.
    /// </summary>
    void ShowButtons()
    {
        GameObject.Find("armredness").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("Retry").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("Home").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("Retry").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Home").GetComponent<tk2dButton>().enabled = true;
    }
    /// <summary>
    /// timeScale is global and carries over into the next scene, so it is set back to normal first.
    /// </summary>
    public void Retry()
    {
        Time.timeScale = 1;
        AdsManager.Instance.Show_AdmobInterstitial();
        // LoadScene finishes on a later frame, so the current scene's buttons can still be found
        // and hidden by the next lines.
        SceneManager.LoadScene("SelectionScene");
        GameObject.Find("Retry").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("Retry").GetComponent<tk2dButton>().enabled = false;
    }
    public void Home()
    {
        // Same order as Retry, but it loads the main menu scene instead.
        Time.timeScale = 1;
        AdsManager.Instance.Show_AdmobInterstitial();
        SceneManager.LoadScene("MainMenu");
        GameObject.Find("Home").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("Home").GetComponent<tk2dButton>().enabled = false;
    }
}
