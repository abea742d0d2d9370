/*
 * Handles the character lock: character 2 stays unclickable until a rewarded video completes, and
 * the unlock is saved under LockBtnEnable so later visits open it at once.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class buttonEnable : MonoBehaviour {

    public Button char1Select;
    public Button char2Select;

    public Button adBtn;
    public GameObject adBtnGO;
    public Image charBed;


	void Start () {

        // The first-character and ad buttons ignore clicks for the first second, until
        // IE_EnableButton re-enables them.
        char1Select.enabled = false;
        adBtn.enabled = false;
        StartCoroutine(IE_EnableButton());

        if (PlayerPrefs.GetInt("LockBtnEnable") == 1)
        {
            GiveReward();
        }
        else
        {
            char2Select.interactable = false;
            adBtnGO.SetActive(true);
        }

	}
	
	// Update is called once per frame
	void Update () {
	
	}


    public void RewardButtonClicked()
    {
        AdsController._AdsController.REWARDED_VIDEO();
      
        // CheckReward runs once, 1.5 s after the request; only a result already marked Shown by
        // then unlocks, and it is cleared so it is not reused.
        Invoke("CheckReward", 1.5f);
    }


    public IEnumerator IE_EnableButton()
    {
        yield return new WaitForSeconds(1);
        char1Select.enabled = true;
        adBtn.enabled = true;
    }
    public void CheckReward()
    {
        if (AdsController.videoResult == "Shown")
        {
            AdsController.videoResult = string.Empty;
            PlayerPrefs.SetInt("LockBtnEnable", 1);
            GiveReward();
        }
    }
    public void GiveReward()
    {
        char2Select.interactable = true;
        adBtnGO.SetActive(false);
        charBed.color = Color.white;

    }
}
