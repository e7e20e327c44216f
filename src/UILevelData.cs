/*
 * Gives the stored MaxFinish int from PlayerPrefs, 0 when the key is unset.
 */
using UnityEngine;

public class UILevelData
{
    //最高通关关卡
    public static int GetMaxFinish()
    {
        return PlayerPrefs.GetInt("MaxFinish");
    }
}
