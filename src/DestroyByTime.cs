/*
 * Destroys its own GameObject m_Time seconds after Start runs.
 */
using UnityEngine;

public class DestroyByTime : MonoBehaviour {
	
	public float m_Time;

	// Use this for initialization
	void Start () {
	    Invoke ("DestroyTime",m_Time);
	}
	void DestroyTime(){
	    Destroy (gameObject);
	}
}
