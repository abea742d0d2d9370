/*
 * Drives a weighing screen for the character picked in StaticVariables.CharacterSelect, a 1-based
 * index into character and BabyWeight. Start caches components, shows the chosen character and
 * repeats BabyAnimRun1 every 2.2 seconds, which runs a coroutine that swaps the character's sprite
 * through frames 1 to 11 loaded from Resources. weightButton plays a sound, disables the button
 * and starts the tweens. It then has WeightShow count the displayed weight up by one every 0.1
 * seconds until it equals the character's entry, when nextScreen's image and tweens are enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class weightScene : MonoBehaviour
{
	public GameObject[] character;
	public GameObject weightBtn;
	public GameObject weightMachineTop;
	public GameObject weightText;
	public GameObject nextScreen;
	public Button weightButtn;
	public TweenPosition weightMachinePos;
	public Text weightTxt;
	/// <summary>
	/// As initialized there is one whole-number weight per character, read at CharacterSelect - 1,
	/// so CharacterSelect must be 1 to 4.
	/// </summary>
	public float[] BabyWeight = new float[] {20f,19f,15f,17f};
	private SoundEffectPlay MSState;
	private float weight;

	// Use this for initialization
	void Start()
	{
		// These lookups replace anything assigned to the public fields in the inspector, so
		// weightBtn, weightMachineTop and weightText must be set.
		weightButtn =weightBtn.GetComponent<Button>();
		weightMachinePos = weightMachineTop.GetComponent<TweenPosition>();
		weightTxt = weightText.GetComponent<Text>();
		 
		// A CharacterSelect of 0, or one above the array length, throws IndexOutOfRangeException
		// here.
		character[StaticVariables.CharacterSelect-1].SetActive(true);
		// One animation run waits 0.1 + 0.2 + 9 × 0.1 = 1.2 seconds in total, which is less than
		// the 2.2 second repeat, so runs do not overlap.
		InvokeRepeating("BabyAnimRun1", 1f, 2.2f);
		MSState = GameObject.Find("SoundEffects").GetComponent<SoundEffectPlay>();
	}
	void BabyAnimRun1()
	{
		StartCoroutine("BabyAnimation1", character[StaticVariables.CharacterSelect -1]);
	}
	IEnumerator BabyAnimation1(GameObject gobject)
	{
		yield return new WaitForSeconds(0.1f);
		// Paths take the form folder/character/frame, so character 2's first frame loads "3-
		// Weight Machine Screen/2/1".
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("3- Weight Machine Screen/" + StaticVariables.CharacterSelect + "/1");
		yield return new WaitForSeconds(0.2f);

	
		gobject.GetComponent<Image>().sprite  = Resources.Load<Sprite>("3- Weight Machine Screen/" + StaticVariables.CharacterSelect + "/2");
		yield return new WaitForSeconds(0.1f);
		 
		gobject.GetComponent<Image>().sprite  = Resources.Load<Sprite>("3- Weight Machine Screen/" + StaticVariables.CharacterSelect + "/3");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite  = Resources.Load<Sprite>("3- Weight Machine Screen/" + StaticVariables.CharacterSelect + "/4");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite  = Resources.Load<Sprite>("3- Weight Machine Screen/" + StaticVariables.CharacterSelect + "/5");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite  = Resources.Load<Sprite>("3- Weight Machine Screen/" + StaticVariables.CharacterSelect + "/6");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite  = Resources.Load<Sprite>("3- Weight Machine Screen/" + StaticVariables.CharacterSelect + "/7");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite  = Resources.Load<Sprite>("3- Weight Machine Screen/" + StaticVariables.CharacterSelect + "/8");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite  = Resources.Load<Sprite>("3- Weight Machine Screen/" + StaticVariables.CharacterSelect + "/9");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite  = Resources.Load<Sprite>("3- Weight Machine Screen/" + StaticVariables.CharacterSelect + "/10");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite  = Resources.Load<Sprite>("3- Weight Machine Screen/" + StaticVariables.CharacterSelect + "/11");

	}	


	public void weightButton()
	{
		MSState.audioClipSound(0, 0f);
		weightButtn.interactable = false;
		weightMachinePos.enabled = true;
		character[StaticVariables.CharacterSelect- 1].GetComponent<TweenPosition>().enabled = true;
		weightTxt.enabled = true;
		// The first tick comes after 0.2 seconds and the rest every 0.1 seconds, so character 1,
		// with weight 20, reaches its target after 0.2 + 19 × 0.1 = 2.1 seconds.
		InvokeRepeating("WeightShow", 0.2f, 0.1f);
	}
	public void WeightShow()
	{
		// weight starts at 0 and is never reset, and the button is disabled in weightButton, so
		// the count runs once; the exact comparison below stops it only when a target is a whole
		// number.
		weight++;
		weightTxt.text = weight.ToString();
		if (weight == BabyWeight[StaticVariables.CharacterSelect - 1])
		{
			// Cancelling here leaves the text showing the target weight.
			CancelInvoke("WeightShow");
			nextScreen.GetComponent<Image>().enabled = true;
			nextScreen.GetComponent<TweenPosition>().enabled = true;
			nextScreen.GetComponent<TweenRotation>().enabled = true;
		}
	}
	
}
