using UnityEngine;

/// <summary>
/// Sits on the holder of a touch tool; tempCollisionDetect sets canMove when the tool has landed.
/// </summary>
public class TouchToolsElmevo : MonoBehaviour {

    public bool canMove;
}
