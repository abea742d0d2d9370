/*
 * Shows the selected baby and makes it smile every 3 seconds until BabySmileAnimStop cancels the
 * repeat.
 */
using UnityEngine;

public class CharacterAnimInGameplay : MonoBehaviour {

    public BabyCharacterExpression babyAnim;
    public GameObject[] character;
    public GameObject char1;
    public GameObject char2;
	void Start () {
        // CharacterSelect is 1-based, so selection 2 activates character[1].
        character[StaticVariables.CharacterSelect - 1].SetActive(true);
        InvokeRepeating("BabySmileAnimStart", 3, 3.0f);

        // Only selections 1 and 2 pick an expression source; any other keeps the inspector value
        // of babyAnim.
        if (StaticVariables.CharacterSelect - 1 == 0)
        {
            babyAnim = char1.GetComponent<BabyCharacterExpression>();
        }
        else if (StaticVariables.CharacterSelect - 1 == 1)
        {
            babyAnim = char2.GetComponent<BabyCharacterExpression>();

        }
  
	}
    void BabySmileAnimStart() 
	{
        babyAnim.Happy();
	}
	void BabySadAnimStart() 
	{
        babyAnim.Sad();
	}
    public void BabySmileAnimStop()
    {
        CancelInvoke("BabySmileAnimStart");
    }

	// Update is called once per frame
	void Update () {
	
	}
}
