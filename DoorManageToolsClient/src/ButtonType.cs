/*
 * Enumerates four button styles, from plain to icon plus text; values 0 to 3.
 */
namespace DoorManageToolsClient
{
    public enum ButtonType
    {
        Normal,
        Icon,
        Text,
        IconText,
    }
}
