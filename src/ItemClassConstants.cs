//当Item.type == ItemConstants.RESOURCE之后的值




public enum ItemClassConstants
{
    /// <summary>
    /// These are only meaningful when the item type is RESOURCE.
    /// </summary>
    MATERIAL = 5, //锻造素材
    GEM = 10,        //宝石
    RUNE = 11,       //宝石符文
}
