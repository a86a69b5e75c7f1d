public enum BookMarkType
{
    /// <summary>
    /// ALL is a filter value only and is never a stored bookmark type.
    /// </summary>
    ALL = -1,
    FAVORITE = 0,  //收藏
    FRIEND = 1,    //朋友
    ENEMIES = 2,   //敌人
}
