/*
 * Keeps an integer id and prints the object's name when it is 0.
 */
using UnityEngine;

public class I2ObjectID : MonoBehaviour {

	public int id = 0;

	void Start () {
		if (id == 0)
		{
			print ("ID is 0 on " + gameObject.name);
		}
	}


}
