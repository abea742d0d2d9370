using UnityEngine;

public class CallAdd : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Each call schedules itself again 1.5 seconds later, so once started it keeps repeating until
	/// cancelled.
	/// </summary>
	void addCall()
    {
        Invoke("addCall", 1.5f);
}
	
	// Update is called once per frame
	void Update () {
	
	}
}
