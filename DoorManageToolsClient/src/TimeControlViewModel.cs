namespace DoorManageToolsClient
{
    /// <summary>
    /// 时间控件的VM: which of the hour, minute and second boxes has focus
    /// </summary>
    public class TimeControlViewModel : ViewModelBase
    {
        public bool IsPart1Focused { get; set; }
        public bool IsPart2Focused { get; set; }
        public bool IsPart3Focused { get; set; }
    }
}
