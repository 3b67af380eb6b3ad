using UnityEngine;


/// <summary>
/// 图层编号申明
/// </summary>
public class LayerDefine
{
    /// <summary>
    /// Unity的组件编号
    /// </summary>
    public const int LAYER_INDEX_DEFAULT = 0;
    /// <summary>
    /// Index constants must match the project's layer settings; 3 and 6 and 7 are not named here.
    /// </summary>
    public const int LAYER_INDEX_TRANSPARENT_FX = 1;
    public const int LAYER_INDEX_IGNORE_RAYCAST = 2;
    public const int LAYER_INDEX_WATER = 4;
    public const int LAYER_INDEX_UI = 5;

    /// <summary>
    /// Index 8 onward is the user-defined layer range in Unity.
    /// </summary>
    public const int LAYER_INDEX_ROAD = 8;
    public const int LAYER_INDEX_BACKGROUND = 9;
    public const int LAYER_INDEX_CHARACTER = 10;
    public const int LAYER_INDEX_SKILL = 11;
    /// <summary>
    /// Unity的组件掩码
    /// </summary>
    public const int LAYER_DEFAULT = 1 << LAYER_INDEX_DEFAULT;
    /// <summary>
    /// Masks are single bits for LayerMask use, e.g. index 10 gives 1 &lt;&lt; 10 = 1024; combine
    /// with bitwise OR.
    /// </summary>
    public const int LAYER_TRANSPARENT_FX = 1 << LAYER_INDEX_TRANSPARENT_FX;
    public const int LAYER_IGNORE_RAYCAST = 1 << LAYER_INDEX_IGNORE_RAYCAST;
    public const int LAYER_WATER = 1 << LAYER_INDEX_WATER;
    public const int LAYER_UI = 1 << LAYER_INDEX_UI;

    public const int LAYER_ROAD = 1 << LAYER_INDEX_ROAD;
    public const int LAYER_BACKGROUND = 1 << LAYER_INDEX_BACKGROUND;
    public const int LAYER_CHARACTER = 1 << LAYER_INDEX_CHARACTER;
    public const int LAYER_SKILL = 1 << LAYER_INDEX_SKILL;


    #region 多渲染组件支持
    /// <summary>
    /// Sorting Layer 
    /// </summary>
    public const string SORTING_LAYER_DEFAULT = "Default";
    /// <summary>
    /// Sorting layer names must match the project's sorting layer list exactly, including case.
    /// </summary>
    public const string SORTING_LAYER_CHARACTER = "Character";
    public const string SORTING_LAYER_SKILL = "Skill";
    public const string SORTING_LAYER_FRONTELEMENT = "FrontElement";
    public const string SORTING_LAYER_BACKGROUND = "Background";
    public const string SORTING_LAYER_MODAL = "Modal";
    public const string SORTING_LAYER_TOP = "Top";
    public const string SORTING_LAYER_TOPMOST = "Topmost";
    #endregion

}
