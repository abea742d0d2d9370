/*
 * Runs a temperature-check step when a collider tagged temperatureTool enters this object's 2D
 * trigger. OnTriggerEnter2D lets the tool's parent move, places the tool by the selected
 * character, reparents it here, starts the thermometer tweens and the scaleTemperatureBar
 * coroutine, and stops the smile animation. The coroutine pulses the bar twice, restarts the
 * smile, then schedules thermometerGo. thermometerGo tweens the thermometer away, shows the tick
 * and star particles and asks Manager_Interact for the next tool.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class tempCollisionDetect : MonoBehaviour
{

	public GameObject thermometerBack;
	public GameObject thermometerBar;
	public GameObject temperatureTool;
	public GameObject hint;
	public GameObject tick1;

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.CompareTag("temperatureTool"))
		{
			Debug.Log("Temp Tool Collided");
			col.transform.parent.GetComponent<TouchToolsElmevo>().canMove = true;
			// Characters 1, 2 and 4 get (87, 447) and character 3 gets (87, 442), while any other
			// value leaves the anchored position unchanged.
			if (StaticVariables.CharacterSelect == 1) {
				col.GetComponent<RectTransform>().anchoredPosition = new Vector2(87f, 447f);
			}else if(StaticVariables.CharacterSelect == 2) {
				col.GetComponent<RectTransform>().anchoredPosition = new Vector2(87f, 447f);
			}else if (StaticVariables.CharacterSelect == 3) {
				col.GetComponent<RectTransform>().anchoredPosition = new Vector2(87f, 442f);
			} else if (StaticVariables.CharacterSelect == 4) {
				col.GetComponent<RectTransform>().anchoredPosition = new Vector2(87f, 447f);
			} 
			// The parent is set first so that the local position of (-1, -4, 0) is measured from
			// this object.
			col.gameObject.transform.parent = this.gameObject.transform;
			col.gameObject.transform.localPosition = new Vector3(-1f, -4f, 0);
			thermometerBack.GetComponent<TweenPosition>().enabled = true;
			thermometerBar.GetComponent<TweenScale>().enabled = true;
			// Started by name, so StopCoroutine with the same string can stop it.
			StartCoroutine("scaleTemperatureBar");
			GameObject.Find("GameManagerObject").SendMessage("BabySmileAnimStop");
			hint.SetActive(false);
		}
	}

	IEnumerator scaleTemperatureBar()
	{
		// Timing from the collision: 4 + 0.3 + 0.3 seconds of waits, plus the 2 second Invoke at
		// the end, calls thermometerGo about 6.6 seconds later.
		yield return new WaitForSeconds(4f);
		// The same TweenScale is reused: reassigning from, to and duration and then enabling it
		// plays a dip from 0.7 to 0.68 in y, and the second pass plays a rise from 0.66 back to
		// 0.7.
		thermometerBar.GetComponent<TweenScale>().from = new Vector2(1f, 0.7f);
		thermometerBar.GetComponent<TweenScale>().to = new Vector2(1f, 0.68f);
		thermometerBar.GetComponent<TweenScale>().duration = 0.2f;
		thermometerBar.GetComponent<TweenScale>().enabled = true;
		yield return new WaitForSeconds(0.3f);
		thermometerBar.GetComponent<TweenScale>().from = new Vector2(1f, 0.66f);
		thermometerBar.GetComponent<TweenScale>().to = new Vector2(1f, 0.7f);
		thermometerBar.GetComponent<TweenScale>().duration = 0.2f;
		thermometerBar.GetComponent<TweenScale>().enabled = true;
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("GameManagerObject").SendMessage("BabySmileAnimStart");
		Invoke("thermometerGo", 2f);
	}

	void thermometerGo()
	{
		thermometerBack.GetComponent<TweenPosition>().from = new Vector2(256f, 0f);
		thermometerBack.GetComponent<TweenPosition>().to = new Vector2(600, 0f);
		thermometerBack.GetComponent<TweenPosition>().duration = 0.5f;
		thermometerBack.GetComponent<TweenPosition>().enabled = true;
		temperatureTool.GetComponent<TweenPosition>().enabled = true;
		GameObject.Find("TemperatureBtn").transform.GetChild(0).gameObject.SetActive(false);
		tick1.SetActive(true);
		GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = new Vector2(50f, 400f);
		GameObject.Find("StarParticles").GetComponent<ParticleSystem>().Play();
		// Handing over to the next tool comes last, after this step's tick and particles are
		// shown.
		Manager_Interact._interactScript.NextToolToCome();
	}
}
