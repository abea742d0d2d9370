/*
 * Gives each subclass a lazily found, cached static Instance.
 */
using UnityEngine;

public abstract class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T instance;

    protected Singleton()
    {
    }

    public static T Instance
    {
        get
        {
            // A destroyed cached object compares null under Unity, so the scene is searched again.
            if (instance == null)
            {
                instance = FindObjectOfType<T>();
            }

            return instance;
        }
    }
}
