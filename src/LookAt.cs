using UnityEngine;

public class LookAt : MonoBehaviour {

	public GameObject destination;
	// Use this for initialization
	void Start () 
	{
	}
	// Update is called once per frame
	void Update () 
	{
		// Looked up every frame, so the object currently tagged "des" is followed.
		destination = GameObject.FindGameObjectWithTag ("des");
		transform.LookAt (destination.transform);
	}
}
