/*
 * Runs the weighing step: the weight button starts the scale and baby tweens, then a displayed
 * weight counts up by one every 0.1 s until it reaches the selected baby's target, and the
 * next-screen panel is revealed.
 */
using UnityEngine;
using UnityEngine.UI;
public class CharacterVisible : MonoBehaviour
{

    /// <summary>
    /// Indexed by CharacterSelect - 1; values must be whole numbers, since WeightShow only stops on
    /// exact equality after +1 steps.
    /// </summary>
    public float[] BabyWeight = { 20f, 19f };
    public GameObject[] character;
    SoundEffectPlay MSState;
    float weight;
    void Start()
    {
        character[StaticVariables.CharacterSelect - 1].SetActive(true);
        MSState = GameObject.Find("SoundEffects").GetComponent<SoundEffectPlay>();
    }
    public void weightButton(RectTransform image)
    {
        MSState.audioClipSound(0, 0f);
        image.GetComponent<Button>().interactable = false;
        GameObject.Find("weightMachineTop").GetComponent<TweenPosition>().enabled = true;
        character[StaticVariables.CharacterSelect - 1].GetComponent<TweenPosition>().enabled = true;
        GameObject.Find("WeightText").GetComponent<Text>().enabled = true;
        // The first tick comes at 0.2 s; for baby 1 the 20th tick, at 2.1 s, shows 20 and stops
        // the repeat.
        InvokeRepeating("WeightShow", 0.2f, 0.1f);
    }
    public void WeightShow()
    {
        weight++;
        GameObject.Find("WeightText").GetComponent<Text>().text = weight.ToString();
        if (weight == BabyWeight[StaticVariables.CharacterSelect - 1])
	    {
            CancelInvoke("WeightShow");
            GameObject nextScreen = GameObject.Find("NextWeightScreen");
            nextScreen.GetComponent<Image>().enabled = true;
            nextScreen.GetComponent<TweenPosition>().enabled = true;
            nextScreen.GetComponent<TweenRotation>().enabled = true;
	    }
	    
    }
    // Update is called once per frame
    void Update()
    {

    }
}
