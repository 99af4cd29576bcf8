/*
 * Reacts to trigger contacts by branching first on the scene tag in GeneralClass.level and then on
 * the other object's name, finding every affected object by name with GameObject.Find. In the mini
 * game each item that arrives is hidden, loses its collider and has its bin copy shown. MiniGame
 * then either moves its pointer on or, after the last item, shows the next button. In the
 * treatment scene, entering with a tool reveals its sprites and hands off to TreatmentScene.
 * Staying on image1, image2 or cut1 fades a sprite step by step, and each fade enables the
 * collider of the next stage.
 */
using UnityEngine;

public class ColliderHandler : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Runs once when a trigger first overlaps. Only the name of coll's GameObject decides the
    /// branch, so renaming a scene object silently drops its case.
    /// </summary>
    void OnTriggerEnter(Collider coll)
    {
        print("Collider Name" + coll.gameObject.name);
        // MiniGame.Start writes "MiniGame" here. Any other value falls to the TreatmentScene check
        // and then does nothing.
        if(GeneralClass.level == "MiniGame")
        {
            if(coll.gameObject.name == "item1")
            {
                     GameObject.Find("PushSound").GetComponent<AudioSource>().Play();
                    // Alpha 0 hides the item without destroying it. Turning off its BoxCollider
                    // keeps this branch from firing twice for the same item.
                    GameObject.Find("item1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
                    GameObject.Find("item1").GetComponent<BoxCollider>().enabled = false;
                    GameObject.Find("binitem1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
                // minigameitem starts at 1 in GeneralClass, so after all five items it reads 6.
                GeneralClass.minigameitem = GeneralClass.minigameitem + 1;
                    // HandlePointer points at the next item and enables its collider, so item2
                    // only becomes reachable after item1 is binned; the same holds up to item4.
                    MiniGame.instance.HandlePointer();
            }
            else if(coll.gameObject.name == "item2")
            {
                 GameObject.Find("PushSound").GetComponent<AudioSource>().Play();
                    GameObject.Find("item2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
                    GameObject.Find("item2").GetComponent<BoxCollider>().enabled = false;
                    GameObject.Find("binitem2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
                GeneralClass.minigameitem = GeneralClass.minigameitem + 1;
                    MiniGame.instance.HandlePointer();
            }
            else if(coll.gameObject.name == "item3")
            {
                 GameObject.Find("PushSound").GetComponent<AudioSource>().Play();
                    GameObject.Find("item3").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
                    GameObject.Find("item3").GetComponent<BoxCollider>().enabled = false;
                    GameObject.Find("binitem3").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
                GeneralClass.minigameitem = GeneralClass.minigameitem + 1;
                    MiniGame.instance.HandlePointer();
            }
            else if(coll.gameObject.name == "item4")
            {
                 GameObject.Find("PushSound").GetComponent<AudioSource>().Play();
                    GameObject.Find("item4").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
                    GameObject.Find("item4").GetComponent<BoxCollider>().enabled = false;
                    GameObject.Find("binitem4").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
                    GeneralClass.minigameitem = GeneralClass.minigameitem + 1;
                MiniGame.instance.HandlePointer();
            }
            else if(coll.gameObject.name == "item5")
            {
                 GameObject.Find("PushSound").GetComponent<AudioSource>().Play();
                GameObject.Find("item5").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
                GameObject.Find("item5").GetComponent<BoxCollider>().enabled = false;
                    GameObject.Find("binitem5").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
                GeneralClass.minigameitem = GeneralClass.minigameitem + 1;
                // Item five is the last, so no further pointer is requested; MiniGame.ShowNextBtn
                // hides the final arrow and shows the next button.
                MiniGame.instance.ShowNextBtn();
            }
        }
        else if(GeneralClass.level == "TreatmentScene")
        {
                        if(coll.gameObject.name == "bloodpressmachineOnArm")
            {
                    GameObject.Find("PushSound").GetComponent<AudioSource>().Play();
                    // Alpha 1 makes the cuff sprite on the arm visible. The Cube collider and the
                    // TextMesh are switched on together before TreatmentScene handles the tray.
                    GameObject.Find("bloodpressmachineOnArm").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
                    GameObject.Find("Cube").GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("TextMesh").GetComponent<tk2dTextMesh>().color = new Color(1,1,1,1);

                    TreatmentScene.instance.HandleBloodPressureTray();
            }
                        else if(coll.gameObject.name == "stetho")
            {
                    GameObject.Find("PushSound").GetComponent<AudioSource>().Play();
                    // Placing the stethoscope shows the number, the ECG screen, machine, heart and
                    // heartbeat sprites and starts EcgSound before TreatmentScene moves on.
                    TreatmentScene.instance.ShowNumber();
                    GameObject.Find("stetho").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
                    GameObject.Find("ecgmachinescreen").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
                    GameObject.Find("ecgmachine").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
                    GameObject.Find("heart").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
                    GameObject.Find("heartbeat").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
                    GameObject.Find("EcgSound").GetComponent<AudioSource>().Play();

                    TreatmentScene.instance.HandleStethoTray();
            }
                        else if(coll.gameObject.name == "injection")
            {
                    GameObject.Find("PushSound").GetComponent<AudioSource>().Play();
                    GameObject.Find("injection").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
                    GameObject.Find("injectionback").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
                    GameObject.Find("injectionmedicine").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);

                    TreatmentScene.instance.HandleInjection();
            }
             else if(coll.gameObject.name == "armredness")
            {
                // OnTriggerStay on cut1 fades armredness, and the bandage appears once its alpha
                // is under 0.1. HandleBandageBack below runs whether or not that threshold was
                // reached.
                if(GameObject.Find("armredness").GetComponent<tk2dSprite>().color.a < 0.1f)
                {
                        GameObject.Find("armbendage").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
                        GameObject.Find("armredness").GetComponent<BoxCollider>().enabled = true;
                }

                
                TreatmentScene.instance.HandleBandageBack();
            }
            else if(coll.gameObject.name == "nosebloodcube")
            {
                // Destroying noseblood removes it for good. Disabling nosebloodcube's collider
                // means noseitemcount, which starts at 1, rises only once per cube.
                Destroy (GameObject.Find("noseblood"));
                GeneralClass.noseitemcount = GeneralClass.noseitemcount + 1;
                GameObject.Find("nosebloodcube").GetComponent<BoxCollider>().enabled = false;

            }
        }
    }
    /// <summary>
    /// Called every physics step while an overlap lasts, so the 0.01 alpha steps below run per
    /// fixed step, not per frame. From alpha 1 a sprite needs about 100 steps, roughly 2 seconds at
    /// a 0.02 s fixed timestep.
    /// </summary>
    void OnTriggerStay(Collider coll)
    {
        if(GeneralClass.level == "TreatmentScene")
        {
            if(coll.gameObject.name == "image1")
            {
                    // Fading image1 unlocks image2's collider, and image2 in turn unlocks cut1, so
                    // the stages can only be worked in that order.
                    if(GameObject.Find("image1").GetComponent<tk2dSprite>().color.a > 0)
                    {
                        GameObject.Find("image1").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("image1").GetComponent<tk2dSprite>().color.a - 0.01f);
                        GameObject.Find("image2").GetComponent<BoxCollider>().enabled = true;
                    }
            }
            else if(coll.gameObject.name == "image2")
            {
                    if(GameObject.Find("image2").GetComponent<tk2dSprite>().color.a > 0)
                    {
                        GameObject.Find("image2").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("image2").GetComponent<tk2dSprite>().color.a - 0.01f);
                        GameObject.Find("cut1").GetComponent<BoxCollider>().enabled = true;
                    }
            }
            else if(coll.gameObject.name == "cut1")
            {
                    // Once armredness is no longer above 0, every further step on cut1 calls
                    // HandleCeazerBack, not only the first.
                    if(GameObject.Find("armredness").GetComponent<tk2dSprite>().color.a > 0)
                    {
                        GameObject.Find("armredness").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("armredness").GetComponent<tk2dSprite>().color.a - 0.01f);
                        
                    }   
                    else
                    {
                        TreatmentScene.instance.HandleCeazerBack();
                    }         
            }
            
        }
    }
}
