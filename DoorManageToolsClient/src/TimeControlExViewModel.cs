namespace DoorManageToolsClient
{
    /// <summary>
    /// 时间段控件的VM
    /// </summary>
    public class TimeControlExViewModel : ViewModelBase
    {
    }
}
