using UnityEngine;

/// <summary>
/// A MonoBehaviour singleton: on first use of Instance a GameObject is made to hold T, and T's
/// Awake runs as the component is added.
/// </summary>
public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject(typeof(T).Name).AddComponent<T>();
            }
            return instance;
        }
    }
}
