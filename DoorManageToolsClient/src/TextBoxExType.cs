namespace DoorManageToolsClient
{
    /// <summary>
    /// Normal is 0, so an unset field of this type means Normal.
    /// </summary>
    public enum TextBoxExType
    {
        Normal,//默认没有任何提示，普通文本
        Unit, //带单位
        IconText, //带图片提示文本
    }
}
