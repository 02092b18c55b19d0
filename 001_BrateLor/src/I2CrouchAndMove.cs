using UnityEngine;

public class I2CrouchAndMove : MonoBehaviour 
{
	public vp_FPController fvp;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
