using UnityEngine;


public class collision : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	/// <summary>
	/// Only logs contacts with objects tagged "Playertest"; both objects need colliders and at
	/// least one needs a non-kinematic Rigidbody.
	/// </summary>
	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag =="Playertest")
			{
			
			
			Debug.Log("collision working");
			
			}


	}

	// Update is called once per frame
	void Update () {
		
	}
}
