/*
 * Awake stores the newest component of type T in a static Instance that each T has separately.
 */
using UnityEngine;

public class CustomUnitySingleton<T> : MonoBehaviour where T : CustomUnitySingleton<T>
{
    public static T Instance;

    protected virtual void Awake()
    {
        Instance = (T)this;
    }
}
