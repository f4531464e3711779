/*
 * Counts AI colliders entering this finish trigger; when the player's root first enters, it stores
 * that count as the player's position and sets RaceManager's completion flag two seconds later.
 */
using UnityEngine;

public class FinshGame : MonoBehaviour
{
    private int FinishPosition;
   
    public static int myposition = 0;

    private bool RaceCompleted;

    private void Start()
    {

        myposition = 0;

        RaceCompleted = false;
    }
    private void Update()
    {

       
        
    }
    void OnTriggerEnter(Collider Col) { 
        if (Col.transform.root.gameObject.CompareTag("Player") && !RaceCompleted)
        {
            RaceCompleted = true;
            // Two AI arrivals before the player give 2, and a player finishing first gets 0.
            myposition = FinishPosition;
            print("Horse Position " + FinishPosition);
            // Invoke looks the method up by this string, so renaming CompleteMissionNow breaks the
            // call.
            Invoke("CompleteMissionNow", 2.0f);
        }

        if (Col.gameObject.CompareTag("AI"))
        {
            FinishPosition++;
            print("AI Position " + FinishPosition);
        }
    }

    public void CompleteMissionNow()
    {
        RaceManager.MissionCompletePanal = true;
    }

}
