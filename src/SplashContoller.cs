/*
 * Waits 3.5 s on the splash scene, then loads the scene at build index 1, clearing the static
 * destroy flag on start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SplashContoller : MonoBehaviour
{

    public static bool destroy;

    void Start()
    {

        StartCoroutine(SceneChange());
        destroy = false;
    }


    IEnumerator SceneChange()
    {

        yield return new WaitForSeconds(3.5f);

        UnityEngine.SceneManagement.SceneManager.LoadScene(1);
    }
}
