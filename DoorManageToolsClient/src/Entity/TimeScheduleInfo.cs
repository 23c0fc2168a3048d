/*
 * Pairs a start and end time as strings; internal to this assembly.
 */
namespace DoorManageToolsClient.Entity
{
    class TimeScheduleInfo
    {
        private string szTimeStart;
        private string szTimeEnd;

        public string SzTimeStart { get => szTimeStart; set => szTimeStart = value; }
        public string SzTimeEnd { get => szTimeEnd; set => szTimeEnd = value; }
    }
}
