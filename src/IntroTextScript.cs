/*
 * Component whose Start and Update methods have empty bodies and do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class IntroTextScript : MonoBehaviour {

	void Start () 
	{
		
	}
	
	void Update () 
	{
		
	}
}
