using UnityEngine;

/// <summary>
/// Brings the check-up's tools one after another; the first shows from the start.
/// </summary>
public class Manager_Interact : MonoBehaviour {

    public static Manager_Interact _interactScript;

    /// <summary>
    /// In the order the check-up uses them.
    /// </summary>
    public GameObject[] tools;
    int currentTool;

    void Awake()
    {
        _interactScript = this;
    }

    public void NextToolToCome()
    {
        // After the last tool nothing more comes.
        if (currentTool + 1 < tools.Length)
        {
            currentTool++;
            tools[currentTool].SetActive(true);
        }
    }
}
