/*
 * Deactivates its own game object 1.1 seconds after starting, using a coroutine launched from
 * Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Disable : MonoBehaviour {

	void Start () 
	{
        StartCoroutine(Disabled());
	}

    IEnumerator Disabled()
    {
            yield return new WaitForSeconds(1.1f);
            gameObject.SetActive(false);

    }
}
