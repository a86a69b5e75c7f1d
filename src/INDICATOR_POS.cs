using UnityEngine;
using GameFramework;

public enum INDICATOR_POS
{
    /// <summary>
    /// This sets where the loading indicator is anchored.
    /// </summary>
    BUTTON = 1,     //按钮
    CUSTOM = 2,     //自定义位置
    LIST = 3,       //列表中
    DIALOG = 4,     //窗体上
    SCREEN = 5,     //全屏
}
