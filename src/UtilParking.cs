/*
 * Opens url, or url?zone=zone when zone is neither null nor empty.
 */
using UnityEngine;

public static class UtilParking
{
    public static void OpenURL(string url, string zone)
    {
        Application.OpenURL(string.IsNullOrEmpty(zone) ? url : url + "?zone=" + zone);
    }
}
