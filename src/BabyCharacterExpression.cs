using UnityEngine;

/// <summary>
/// Sits on each baby of the check-up; the face shown hides again after about a second, so each
/// expression shows anew.
/// </summary>
public class BabyCharacterExpression : MonoBehaviour {

    public GameObject happyFace;
    public GameObject sadFace;

    public void Happy()
    {
        ShowFace(happyFace, sadFace);
    }

    public void Sad()
    {
        ShowFace(sadFace, happyFace);
    }

    void ShowFace(GameObject shown, GameObject hidden)
    {
        hidden.SetActive(false);
        shown.SetActive(true);
        CancelInvoke("HideFaces");
        Invoke("HideFaces", 1f);
    }

    void HideFaces()
    {
        happyFace.SetActive(false);
        sadFace.SetActive(false);
    }
}
