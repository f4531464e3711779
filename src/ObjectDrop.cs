/*
 * Drops this object once, the first time a horse or player touches its trigger, by enabling
 * gravity and pushing it forward.
 */
using UnityEngine;

public class ObjectDrop : MonoBehaviour {
    bool droped;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter(Collider Col)
    {
        // The tag is read from the collider's root object, so a collider on any child part of the
        // horse or player also triggers the drop.
        if(Col.transform.root.gameObject.tag == "Horse" && !droped || Col.transform.root.gameObject.tag == "Player" && !droped)
        {
            // Setting the flag first makes later trigger contacts do nothing.
            droped = true;
            GetComponent<Rigidbody>().useGravity = true;
            print("Obj");
            HorseController.Dropspeed = true;
            GetComponent<Rigidbody>().AddForce(transform.forward * 20000); 
        }
    }
}
