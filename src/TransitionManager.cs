/*
 * Loads a scene by name through Application.LoadLevel.
 */
using UnityEngine;

public class TransitionManager : CustomUnitySingleton<TransitionManager>
{
    public void navigateToScene(string sceneName)
    {
        Application.LoadLevel(sceneName);
    }
}
