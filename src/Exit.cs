using UnityEngine;

/// <summary>
/// Found by the menus, which stop its coroutines before every scene change.
/// </summary>
public class Exit : MonoBehaviour {

    public void StopIEnum()
    {
        StopAllCoroutines();
    }
}
