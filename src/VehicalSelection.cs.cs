/*
 * Drives a vehicle picker screen. An integer index, BusNumber, runs from 0 to 13 and selects the
 * entry in CameraPositions and VehicalPrices to show. The left and right handlers step the index
 * by one, tween HorseCamera to that entry's camera position and rotation, and set the lock overlay
 * and unlock button from a per-index PlayerPrefs flag keyed "V{index}L". The buy handler spends
 * coins stored in PlayerPrefs to set that flag. Next and Back hide the Current panel, fade
 * BlackScreen in and show another panel; OnEnable fades BlackScreen out again, and Next also saves
 * the index under "VS".
 */
using UnityEngine;
using UnityEngine.UI;

public class VehicalSelection : MonoBehaviour
{

    public float[] SpeedArr;
    public float[] ACCArr;
    public float[] HandArr;
    public float[] PowerArr;
    /// <summary>
    /// Indexed by BusNumber, so it needs an entry for each index from 0 to 13. Each entry's
    /// transform gives the position and Euler angles that HorseCamera tweens to.
    /// </summary>
    public GameObject[] CameraPositions;

    /// <summary>
    /// Panel that OnClickNext and OnClickBack deactivate before they activate Next or Back.
    /// </summary>
    public GameObject Current;
    public GameObject Next;

    public GameObject Back;

    /// <summary>
    /// Full-screen overlay whose alpha is tweened: to 1 when leaving this panel, and to 0 in
    /// OnEnable, after which it is deactivated.
    /// </summary>
    public GameObject BlackScreen;

    /// <summary>
    /// Activated by OnclickBuy when the stored coins are below the current price; nothing in this
    /// class deactivates it.
    /// </summary>
    public GameObject insufficent;

    /// <summary>
    /// Index of the shown vehicle, kept within 0 to 13 by the left and right handlers. It starts at
    /// 0 on each new instance and is not read back from PlayerPrefs here.
    /// </summary>
    private int BusNumber;

    /// <summary>
    /// Shows the coin count, set in Start and again after a purchase.
    /// </summary>
    public Text userCoin;

    public Image Speed;
    public Image Acceleration;
    public Image Hand;
    public Image Power;

    /// <summary>
    /// Object moved and rotated to the selected CameraPositions entry, with each tween lasting 0.25
    /// seconds.
    /// </summary>
    public GameObject HorseCamera;

    /// <summary>
    /// Price per index, read for the price label and by OnclickBuy. Like CameraPositions, it must
    /// cover indices 0 to 13.
    /// </summary>
    public int[] VehicalPrices;

    public Text priceTxt;

    /// <summary>
    /// Lock overlay, shown and hidden together with UnlockBtn. Both follow whether the "V{index}L"
    /// flag of the current index is 0.
    /// </summary>
    public GameObject Lock;

    public GameObject UnlockBtn;

    int playercoins;

    bool Greater, lesser, Inc, Dec;

    /// <summary>
    /// Last flag key built while navigating, such as "V4L" for index 4. OnclickBuy builds its own
    /// key from BusNumber instead of reading this field.
    /// </summary>
    private string unlockKey = string.Empty;
    public GameObject[] Busues;

    void OnEnable()
    {
        // Fades the overlay that OnClickNext or OnClickBack left opaque back to transparent over
        // 0.25 seconds.
        LeanTween.alpha(BlackScreen.GetComponent<RectTransform>(), 0, 0.25f);
        // Deactivates the overlay once the fade has run. The method is looked up by its string
        // name, so renaming DisableBlackScreen stops this call without a compile error.
        Invoke("DisableBlackScreen", 0.25f);
    }

    /// <summary>
    /// Target of the delayed Invoke in OnEnable; it turns the overlay off so it no longer covers
    /// the screen.
    /// </summary>
    void DisableBlackScreen()
    {
        BlackScreen.SetActive(false);
    }
    // Use this for initialization
    void Start()
    {
        // A missing key reads as 0, so a first run shows 0 coins.
        playercoins = PlayerPrefs.GetInt("PlayerCoins");
        userCoin.text = playercoins.ToString();
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Saves the selected index under "VS", then hides this panel and shows Next behind a fade to
    /// black.
    /// </summary>
    public void OnClickNext()
    {
        // The index is written whatever its lock state; no lock check is made in this handler.
        PlayerPrefs.SetInt("VS", BusNumber);
        Current.SetActive(false);
        BlackScreen.SetActive(true);
        // Fades the overlay to opaque over 0.25 seconds. Next is activated at once, not after the
        // fade ends.
        LeanTween.alpha(BlackScreen.GetComponent<RectTransform>(), 1f, 0.25f);
        Next.SetActive(true);
    }

    /// <summary>
    /// Same sequence as OnClickNext without saving the index, ending with Back shown.
    /// </summary>
    public void OnClickBack()
    {
        Current.SetActive(false);
        BlackScreen.SetActive(true);
        LeanTween.alpha(BlackScreen.GetComponent<RectTransform>(), 1f, 0.25f);
        Back.SetActive(true);
    }

    /// <summary>
    /// Steps the selection one index down, from at most 13 to 0. Every branch for 1 to 13 repeats
    /// the same steps with a different starting value, so a change to the camera, lock or price
    /// logic has to be made in each branch.
    /// </summary>
    public void OnClickLeft()
    {
        // At index 0 the index stays put: the lock is hidden and the price label refreshed, but
        // UnlockBtn and the camera are left as they are.
        if (BusNumber == 0)
        {
            Lock.SetActive(false);
            priceTxt.text = VehicalPrices[BusNumber].ToString();
        }
        else if (BusNumber == 1)
        {
            // Moving from 1 to 0 hides both the lock and UnlockBtn without reading PlayerPrefs, so
            // index 0 is always shown as unlocked.
            BusNumber--;
            LeanTween.move(HorseCamera, CameraPositions[BusNumber].transform.position, 0.25f);
            LeanTween.rotate(HorseCamera, CameraPositions[BusNumber].transform.eulerAngles, 0.25f);
            unlockKey = "V" + BusNumber + "L";
            Lock.SetActive(false);
            UnlockBtn.SetActive(false);

            // The price label is refreshed for every index, unlocked or not.
            priceTxt.text = VehicalPrices[BusNumber].ToString();
        }
        else if (BusNumber == 2)
        {
            // For example, from 2 BusNumber becomes 1, the camera tweens to CameraPositions[1],
            // the key becomes "V1L" and priceTxt shows VehicalPrices[1].
            BusNumber--;
            LeanTween.move(HorseCamera, CameraPositions[BusNumber].transform.position, 0.25f);
            LeanTween.rotate(HorseCamera, CameraPositions[BusNumber].transform.eulerAngles, 0.25f);
            unlockKey = "V" + BusNumber + "L";
            // GetInt returns 0 for a key that was never set, so an index that was never bought
            // shows the lock and UnlockBtn; OnclickBuy writes 1 to clear it.
            if (PlayerPrefs.GetInt(unlockKey) == 0)
            {
                Lock.SetActive(true);
                UnlockBtn.SetActive(true);
            }
            else
            {
                Lock.SetActive(false);
                UnlockBtn.SetActive(false);
            }

            

            priceTxt.text = VehicalPrices[BusNumber].ToString();
        }
        else if (BusNumber == 3)
        {
            BusNumber--;
            LeanTween.move(HorseCamera, CameraPositions[BusNumber].transform.position, 0.25f);
            LeanTween.rotate(HorseCamera, CameraPositions[BusNumber].transform.eulerAngles, 0.25f);
            unlockKey = "V" + BusNumber + "L";
            if (PlayerPrefs.GetInt(unlockKey) == 0)
            {
                Lock.SetActive(true);
                UnlockBtn.SetActive(true);
            }
            else
            {
                Lock.SetActive(false);
                UnlockBtn.SetActive(false);
            }

            priceTxt.text = VehicalPrices[BusNumber].ToString();
        }
        else if (BusNumber == 4)
        {
            BusNumber--;
            LeanTween.move(HorseCamera, CameraPositions[BusNumber].transform.position, 0.25f);
            LeanTween.rotate(HorseCamera, CameraPositions[BusNumber].transform.eulerAngles, 0.25f);
            unlockKey = "V" + BusNumber + "L";
            if (PlayerPrefs.GetInt(unlockKey) == 0)
            {
                Lock.SetActive(true);
                UnlockBtn.SetActive(true);
            }
            else
            {
                Lock.SetActive(false);
                UnlockBtn.SetActive(false);
            }

            priceTxt.text = VehicalPrices[BusNumber].ToString();
        }
        else if (BusNumber == 5)
        {
            BusNumber--;
            LeanTween.move(HorseCamera, CameraPositions[BusNumber].transform.position, 0.25f);
            LeanTween.rotate(HorseCamera, CameraPositions[BusNumber].transform.eulerAngles, 0.25f);
            unlockKey = "V" + BusNumber + "L";
            if (PlayerPrefs.GetInt(unlockKey) == 0)
            {
                Lock.SetActive(true);
                UnlockBtn.SetActive(true);
            }
            else
            {
                Lock.SetActive(false);
                UnlockBtn.SetActive(false);
            }

            priceTxt.text = VehicalPrices[BusNumber].ToString();
        }
        else if (BusNumber == 6)
        {
            BusNumber--;
            LeanTween.move(HorseCamera, CameraPositions[BusNumber].transform.position, 0.25f);
            LeanTween.rotate(HorseCamera, CameraPositions[BusNumber].transform.eulerAngles, 0.25f);
            unlockKey = "V" + BusNumber + "L";
            if (PlayerPrefs.GetInt(unlockKey) == 0)
            {
                Lock.SetActive(true);
                UnlockBtn.SetActive(true);
            }
            else
            {
                Lock.SetActive(false);
                UnlockBtn.SetActive(false);
            }

            priceTxt.text = VehicalPrices[BusNumber].ToString();
        }
        else if (BusNumber == 7)
        {
            BusNumber--;
            LeanTween.move(HorseCamera, CameraPositions[BusNumber].transform.position, 0.25f);
            LeanTween.rotate(HorseCamera, CameraPositions[BusNumber].transform.eulerAngles, 0.25f);
            unlockKey = "V" + BusNumber + "L";
            if (PlayerPrefs.GetInt(unlockKey) == 0)
            {
                Lock.SetActive(true);
                UnlockBtn.SetActive(true);
            }
            else
            {
                Lock.SetActive(false);
                UnlockBtn.SetActive(false);
            }

            priceTxt.text = VehicalPrices[BusNumber].ToString();
        }
        else if (BusNumber == 8)
        {
            BusNumber--;
            LeanTween.move(HorseCamera, CameraPositions[BusNumber].transform.position, 0.25f);
            LeanTween.rotate(HorseCamera, CameraPositions[BusNumber].transform.eulerAngles, 0.25f);
            unlockKey = "V" + BusNumber + "L";
            if (PlayerPrefs.GetInt(unlockKey) == 0)
            {
                Lock.SetActive(true);
                UnlockBtn.SetActive(true);
            }
            else
            {
                Lock.SetActive(false);
                UnlockBtn.SetActive(false);
            }

            priceTxt.text = VehicalPrices[BusNumber].ToString();
        }
        else if (BusNumber == 9)
        {
            BusNumber--;
            LeanTween.move(HorseCamera, CameraPositions[BusNumber].transform.position, 0.25f);
            LeanTween.rotate(HorseCamera, CameraPositions[BusNumber].transform.eulerAngles, 0.25f);
            unlockKey = "V" + BusNumber + "L";
            if (PlayerPrefs.GetInt(unlockKey) == 0)
            {
                Lock.SetActive(true);
                UnlockBtn.SetActive(true);
            }
            else
            {
                Lock.SetActive(false);
                UnlockBtn.SetActive(false);
            }

            priceTxt.text = VehicalPrices[BusNumber].ToString();
        }
        else if (BusNumber == 10)
        {
            BusNumber--;
            LeanTween.move(HorseCamera, CameraPositions[BusNumber].transform.position, 0.25f);
            LeanTween.rotate(HorseCamera, CameraPositions[BusNumber].transform.eulerAngles, 0.25f);
            unlockKey = "V" + BusNumber + "L";
            if (PlayerPrefs.GetInt(unlockKey) == 0)
            {
                Lock.SetActive(true);
                UnlockBtn.SetActive(true);
            }
            else
            {
                Lock.SetActive(false);
                UnlockBtn.SetActive(false);
            }

            priceTxt.text = VehicalPrices[BusNumber].ToString();
        }
        else if (BusNumber == 11)
        {
            BusNumber--;
            LeanTween.move(HorseCamera, CameraPositions[BusNumber].transform.position, 0.25f);
            LeanTween.rotate(HorseCamera, CameraPositions[BusNumber].transform.eulerAngles, 0.25f);
            unlockKey = "V" + BusNumber + "L";
            if (PlayerPrefs.GetInt(unlockKey) == 0)
            {
                Lock.SetActive(true);
                UnlockBtn.SetActive(true);
            }
            else
            {
                Lock.SetActive(false);
                UnlockBtn.SetActive(false);
            }

            priceTxt.text = VehicalPrices[BusNumber].ToString();
        }
        else if (BusNumber == 12)
        {
            BusNumber--;
            LeanTween.move(HorseCamera, CameraPositions[BusNumber].transform.position, 0.25f);
            LeanTween.rotate(HorseCamera, CameraPositions[BusNumber].transform.eulerAngles, 0.25f);

            unlockKey = "V" + BusNumber + "L";
            if (PlayerPrefs.GetInt(unlockKey) == 0)
            {
                Lock.SetActive(true);
                UnlockBtn.SetActive(true);
            }
            else
            {
                Lock.SetActive(false);
                UnlockBtn.SetActive(false);
            }

            priceTxt.text = VehicalPrices[BusNumber].ToString();
        }
        else if (BusNumber == 13)
        {
            // This is the highest start this handler accepts: from 13 the index becomes 12. Any
            // larger value falls through every branch and changes nothing.
            BusNumber--;
            LeanTween.move(HorseCamera, CameraPositions[BusNumber].transform.position, 0.25f);
            LeanTween.rotate(HorseCamera, CameraPositions[BusNumber].transform.eulerAngles, 0.25f);
            unlockKey = "V" + BusNumber + "L";
            if (PlayerPrefs.GetInt(unlockKey) == 0)
            {
                Lock.SetActive(true);
                UnlockBtn.SetActive(true);
            }
            else
            {
                Lock.SetActive(false);
                UnlockBtn.SetActive(false);
            }

            priceTxt.text = VehicalPrices[BusNumber].ToString();
        }

    }

    /// <summary>
    /// Steps the selection one index up, from 0 to at most 13, with the same camera, lock and price
    /// steps as OnClickLeft in each branch.
    /// </summary>
    public void OnClickRight()
    {
        if (BusNumber == 0)
        {
            // From 0 the index becomes 1, so the camera tweens to CameraPositions[1] and the lock
            // follows "V1L". Unlike the move left into 0, the flag is read here.
            BusNumber++;
            LeanTween.move(HorseCamera, CameraPositions[BusNumber].transform.position, 0.25f);
            LeanTween.rotate(HorseCamera, CameraPositions[BusNumber].transform.eulerAngles, 0.25f);
            unlockKey = "V" + BusNumber + "L";
            if (PlayerPrefs.GetInt(unlockKey) == 0)
            {
                Lock.SetActive(true);
                UnlockBtn.SetActive(true);
            }
            else
            {
                Lock.SetActive(false);
                UnlockBtn.SetActive(false);
            }

            priceTxt.text = VehicalPrices[BusNumber].ToString();
        }
        else if (BusNumber == 1)
        {
            BusNumber++;
            LeanTween.move(HorseCamera, CameraPositions[BusNumber].transform.position, 0.25f);
            LeanTween.rotate(HorseCamera, CameraPositions[BusNumber].transform.eulerAngles, 0.25f);
            unlockKey = "V" + BusNumber + "L";
            if (PlayerPrefs.GetInt(unlockKey) == 0)
            {
                Lock.SetActive(true);
                UnlockBtn.SetActive(true);
            }
            else
            {
                Lock.SetActive(false);
                UnlockBtn.SetActive(false);
            }

            priceTxt.text = VehicalPrices[BusNumber].ToString();
        }
        else if (BusNumber == 2)
        {
            BusNumber++;
            LeanTween.move(HorseCamera, CameraPositions[BusNumber].transform.position, 0.25f);
            LeanTween.rotate(HorseCamera, CameraPositions[BusNumber].transform.eulerAngles, 0.25f);
            unlockKey = "V" + BusNumber + "L";
            if (PlayerPrefs.GetInt(unlockKey) == 0)
            {
                Lock.SetActive(true);
                UnlockBtn.SetActive(true);
            }
            else
            {
                Lock.SetActive(false);
                UnlockBtn.SetActive(false);
            }

            priceTxt.text = VehicalPrices[BusNumber].ToString();
        }
        else if (BusNumber == 3)
        {
            BusNumber++;
            LeanTween.move(HorseCamera, CameraPositions[BusNumber].transform.position, 0.25f);
            LeanTween.rotate(HorseCamera, CameraPositions[BusNumber].transform.eulerAngles, 0.25f);
            unlockKey = "V" + BusNumber + "L";
            if (PlayerPrefs.GetInt(unlockKey) == 0)
            {
                Lock.SetActive(true);
                UnlockBtn.SetActive(true);
            }
            else
            {
                Lock.SetActive(false);
                UnlockBtn.SetActive(false);
            }

            priceTxt.text = VehicalPrices[BusNumber].ToString();
        }
        else if (BusNumber == 4)
        {
            BusNumber++;

            LeanTween.move(HorseCamera, CameraPositions[BusNumber].transform.position, 0.25f);
            LeanTween.rotate(HorseCamera, CameraPositions[BusNumber].transform.eulerAngles, 0.25f);

            unlockKey = "V" + BusNumber + "L";
            if (PlayerPrefs.GetInt(unlockKey) == 0)
            {
                Lock.SetActive(true);
                UnlockBtn.SetActive(true);
            }
            else
            {
                Lock.SetActive(false);
                UnlockBtn.SetActive(false);
            }

            priceTxt.text = VehicalPrices[BusNumber].ToString();
        }
        else if (BusNumber == 5)
        {
            BusNumber++;

            LeanTween.move(HorseCamera, CameraPositions[BusNumber].transform.position, 0.25f);
            LeanTween.rotate(HorseCamera, CameraPositions[BusNumber].transform.eulerAngles, 0.25f);

            unlockKey = "V" + BusNumber + "L";

            if (PlayerPrefs.GetInt(unlockKey) == 0)
            {
                Lock.SetActive(true);
                UnlockBtn.SetActive(true);
            }
            else
            {
                Lock.SetActive(false);
                UnlockBtn.SetActive(false);
            }

            priceTxt.text = VehicalPrices[BusNumber].ToString();
        }
        else if (BusNumber == 6)
        {
            BusNumber++;

            LeanTween.move(HorseCamera, CameraPositions[BusNumber].transform.position, 0.25f);
            LeanTween.rotate(HorseCamera, CameraPositions[BusNumber].transform.eulerAngles, 0.25f);

            unlockKey = "V" + BusNumber + "L";
            if (PlayerPrefs.GetInt(unlockKey) == 0)
            {
                Lock.SetActive(true);
                UnlockBtn.SetActive(true);
            }
            else
            {
                Lock.SetActive(false);
                UnlockBtn.SetActive(false);
            }

            priceTxt.text = VehicalPrices[BusNumber].ToString();
        }
        else if (BusNumber == 7)
        {
            BusNumber++;

            LeanTween.move(HorseCamera, CameraPositions[BusNumber].transform.position, 0.25f);
            LeanTween.rotate(HorseCamera, CameraPositions[BusNumber].transform.eulerAngles, 0.25f);

            unlockKey = "V" + BusNumber + "L";
            if (PlayerPrefs.GetInt(unlockKey) == 0)
            {
                Lock.SetActive(true);
                UnlockBtn.SetActive(true);
            }
            else
            {
                Lock.SetActive(false);
                UnlockBtn.SetActive(false);
            }

            priceTxt.text = VehicalPrices[BusNumber].ToString();
        }
        else if (BusNumber == 8)
        {
            BusNumber++;

            LeanTween.move(HorseCamera, CameraPositions[BusNumber].transform.position, 0.25f);
            LeanTween.rotate(HorseCamera, CameraPositions[BusNumber].transform.eulerAngles, 0.25f);

            unlockKey = "V" + BusNumber + "L";
            if (PlayerPrefs.GetInt(unlockKey) == 0)
            {
                Lock.SetActive(true);
                UnlockBtn.SetActive(true);
            }
            else
            {
                Lock.SetActive(false);
                UnlockBtn.SetActive(false);
            }

            priceTxt.text = VehicalPrices[BusNumber].ToString();
        }
        else if (BusNumber == 9)
        {
            BusNumber++;

            LeanTween.move(HorseCamera, CameraPositions[BusNumber].transform.position, 0.25f);
            LeanTween.rotate(HorseCamera, CameraPositions[BusNumber].transform.eulerAngles, 0.25f);

            unlockKey = "V" + BusNumber + "L";
            if (PlayerPrefs.GetInt(unlockKey) == 0)
            {
                Lock.SetActive(true);
                UnlockBtn.SetActive(true);
            }
            else
            {
                Lock.SetActive(false);
                UnlockBtn.SetActive(false);
            }

            priceTxt.text = VehicalPrices[BusNumber].ToString();
        }
        else if (BusNumber == 10)
        {
            BusNumber++;

            LeanTween.move(HorseCamera, CameraPositions[BusNumber].transform.position, 0.25f);
            LeanTween.rotate(HorseCamera, CameraPositions[BusNumber].transform.eulerAngles, 0.25f);

            unlockKey = "V" + BusNumber + "L";
            if (PlayerPrefs.GetInt(unlockKey) == 0)
            {
                Lock.SetActive(true);
                UnlockBtn.SetActive(true);
            }
            else
            {
                Lock.SetActive(false);
                UnlockBtn.SetActive(false);
            }

            priceTxt.text = VehicalPrices[BusNumber].ToString();
        }
        else if (BusNumber == 11)
        {
            BusNumber++;

            LeanTween.move(HorseCamera, CameraPositions[BusNumber].transform.position, 0.25f);
            LeanTween.rotate(HorseCamera, CameraPositions[BusNumber].transform.eulerAngles, 0.25f);

            unlockKey = "V" + BusNumber + "L";
            if (PlayerPrefs.GetInt(unlockKey) == 0)
            {
                Lock.SetActive(true);
                UnlockBtn.SetActive(true);
            }
            else
            {
                Lock.SetActive(false);
                UnlockBtn.SetActive(false);
            }

            priceTxt.text = VehicalPrices[BusNumber].ToString();
        }
        else if (BusNumber == 12)
        {
            // In this last branch 12 moves to 13. At 13 no branch matches, so the selection stops
            // there, which is why CameraPositions and VehicalPrices must hold index 13.
            BusNumber++;

            LeanTween.move(HorseCamera, CameraPositions[BusNumber].transform.position, 0.25f);
            LeanTween.rotate(HorseCamera, CameraPositions[BusNumber].transform.eulerAngles, 0.25f);

            unlockKey = "V" + BusNumber + "L";
            if (PlayerPrefs.GetInt(unlockKey) == 0)
            {
                Lock.SetActive(true);
                UnlockBtn.SetActive(true);
            }
            else
            {
                Lock.SetActive(false);
                UnlockBtn.SetActive(false);
            }

            priceTxt.text = VehicalPrices[BusNumber].ToString();
        }
    }

    /// <summary>
    /// Buys the current index if the stored coins cover its price, saving both the lower balance
    /// and the unlock flag.
    /// </summary>
    public void OnclickBuy()
    {
        // Re-read so the check uses the stored balance rather than the value cached in Start.
        playercoins = PlayerPrefs.GetInt("PlayerCoins");
        print(BusNumber);
        // Example: 500 coins and a price of 300 pass the check, leaving 200 saved and, for index
        // 3, "V3L" set to 1. With 250 coins the insufficent panel shows instead and nothing is
        // saved.
        if (playercoins >= VehicalPrices[BusNumber])
        {
            playercoins -= VehicalPrices[BusNumber];
            PlayerPrefs.SetInt("PlayerCoins", playercoins);
            // Static member of MainUtill set to true after the new balance is saved; it is not
            // reset here.
            MainUtill.PlayBuySound = true;

            
                // Marks the index unlocked with the same "V{index}L" key the navigation handlers
                // read, so the lock stays hidden on later visits.
                PlayerPrefs.SetInt("V" + BusNumber + "L", 1);
                
                userCoin.text = playercoins.ToString();
                // Hides the lock right away instead of waiting for the next navigation step.
                Lock.SetActive(false);
                UnlockBtn.SetActive(false);
            
        }
        else
        {
            insufficent.SetActive(true);
        }
    }
}
