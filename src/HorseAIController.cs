/*
 * Moves a race horse forward along z in fixed steps once the shared race-start flag is set and the
 * game is not paused. Each tick its speed grows by a fixed amount, and raising Walk, Run or
 * SpeedRun adds a one-tick bonus and widens the jump trigger. RaceStart plays the start animations
 * and sets the flag a quarter second later. Fences trigger one jump per second, and RaceCompleted
 * slows the horse to a walk.
 */
using UnityEngine;
using UnityEngine.UI;
public class HorseAIController : MonoBehaviour
{



    /// <summary>
    /// Indexed by the value read in Start, so it needs an entry at that index before any boosted
    /// tick runs.
    /// </summary>
    public float[] HorseMaxSpeed = new float[0];



    public bool Walk=false;
    public bool Run=false;

    /// <summary>
    /// Static, so one Starting call starts every horse instance at once.
    /// </summary>
    public static bool RaceStarted = false;

    public bool SpeedRun=false;

    public bool HorseJump=false;

    public bool HorseTrot=false;

    public static bool RaceFinished=false;



    private bool isjumping = false;

    //Horse Controller Script



    public float HorseSpeed;


	public float SpeedIncrementRate;



    private CapsuleCollider HorseCollider;

    public Animator HorseAnimator;

    public Animator JockeyAnimator;


    public float SpeedIncreamentByTime;



    public BoxCollider HorseJumpTrigger;


    private int currentIndex;
    // Use this for initialization
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 when the key is absent, selecting the first max-speed
        // entry.
        currentIndex = PlayerPrefs.GetInt("MS");
        HorseCollider = this.transform.GetComponent<CapsuleCollider>();

        SpeedIncrementRate = 0.01f;
        HorseSpeed = 0.125f;
        Walk = false;
        Run = false;
        SpeedRun = false;
        HorseJump = false;
        HorseTrot = false;
       
       


    }

    void FixedUpdate()
    {
        if (RaceManager.IsGamePause==false && RaceStarted == true)
        {
            // This growth applies every tick with no cap; the max-speed check gates only the flag
            // bonuses below.
            HorseSpeed = HorseSpeed + SpeedIncreamentByTime;

            // Only one flag is handled per tick, in the order Walk, Run, SpeedRun; any other
            // raised flag waits for a later tick.
            if (Walk == true)
            {
                Walk = false;

                // The check comes before the add, so speed can pass the cap: with max 0.5 and
                // speed 0.495, a Run tick gives 0.507.
                if (HorseMaxSpeed[currentIndex] > HorseSpeed)
                {
                    HorseSpeed = HorseSpeed + 0.01f;
                }

                HorseJumpTrigger.size = new Vector3(HorseJumpTrigger.size.x + 0.2f,
                    HorseJumpTrigger.size.y, HorseJumpTrigger.size.z);
            }
            
            else if (Run == true)
            {
                Run = false;


                if (HorseMaxSpeed[currentIndex] > HorseSpeed)
                {
                    HorseSpeed = HorseSpeed + 0.012f;
                }

                HorseJumpTrigger.size = new Vector3(HorseJumpTrigger.size.x + 0.75f,
                    HorseJumpTrigger.size.y, HorseJumpTrigger.size.z);
            }
            else if (SpeedRun == true)
            {
                SpeedRun = false;

                if (HorseMaxSpeed[currentIndex] > HorseSpeed)
                {
                    HorseSpeed = HorseSpeed + 0.018f;
                }

                HorseJumpTrigger.size = new Vector3(HorseJumpTrigger.size.x + 1.2f,
                    HorseJumpTrigger.size.y, HorseJumpTrigger.size.z);
            }

            // At start each step moves 0.125 + 0.01 = 0.135 units.
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y,
                this.transform.position.z + HorseSpeed+SpeedIncrementRate);
        }
        
    }

    public void RaceStart()
    {
        HorseAnimator.SetBool("RaceStart", true);
        JockeyAnimator.SetBool("StartRace", true);
        // Invoke finds the method by name, so renaming Starting breaks the delayed start.
        Invoke("Starting", 0.25f);
    }


    public void Starting()
    {
        RaceStarted = true;
    }




    public void JumpFun()
    {
        HorseAnimator.SetTrigger("Jump");
        JockeyAnimator.SetTrigger("Jump");

    }

    public void ResetJump()
    {
        isjumping = false;
    }

    void OnTriggerEnter(Collider Col)
    {
        if (Col.CompareTag("fence"))
        {
            // Blocks further fence hits until ResetJump runs one second later.
            if (isjumping == false)
            {
                isjumping = true;
                print("jump Invoked");
                JumpFun();
                Invoke("ResetJump", 1f);
            }
        }
    }

    public void RaceCompleted()
    {
        // RaceStarted stays true, so the horse keeps moving, and the per-tick growth still adds to
        // 0.05 and later to 0.02.
        HorseSpeed = 0.05f;
        HorseAnimator.SetBool("RaceStart", false);
        JockeyAnimator.SetBool("StartRace", false);
        Invoke("WalkHorseNow", 1f);
    }
    

    public void WalkHorseNow()
    {
        HorseSpeed = 0.02f;
    }
}
