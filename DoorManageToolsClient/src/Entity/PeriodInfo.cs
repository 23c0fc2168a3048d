/*
 * Describes a named access time period: its type, its record type, and lists of daily time windows
 * and valid date ranges. PeriodInfo holds the period with two label views taken from
 * ComboBoxDicUtil, and each PeriodTimeInfo or PeriodDateInfo entry carries a Num and a start and
 * end string.
 */
using System.Collections.Generic;

namespace DoorManageToolsClient.Entity
{
    public class PeriodInfo
    {
        /// <summary>
        /// U32TimeSecID初始值为-1
        /// </summary>
        private int u32TimeSecID = -1; //0~255
        /// <summary>
        /// Selection flag with no effect on the period's data.
        /// </summary>
        private bool isChecked = false;
        private string szName;//32个字符数量
        private int periodType;
        private int recordType;
        /// <summary>
        /// TimeCount and EffectiveDateCount are stored apart from the lists; nothing here keeps
        /// them equal to the list sizes.
        /// </summary>
        private int timeCount;//时间个数(0-5)
        private int effectiveDateCount;//生效时间个数 U32DateArrCount(0-24)
        private List<PeriodTimeInfo> periodTimeInfos;
        private List<PeriodDateInfo> periodDateInfos;

        public bool IsChecked { get => isChecked; set => isChecked = value; }
        public int U32TimeSecID { get => u32TimeSecID; set => u32TimeSecID = value; }
        public string SzName { get => szName; set => szName = value; }
        public int PeriodType { get => periodType; set => periodType = value; }
        public int RecordType { get => recordType; set => recordType = value; }
        public int TimeCount { get => timeCount; set => timeCount = value; }
        public int EffectiveDateCount { get => effectiveDateCount; set => effectiveDateCount = value; }

        public string PeriodTypeStr
        {
            get
            {
                // Indexes the dictionary directly, with no fallback to the number, so periodType
                // must be one of its keys.
                return Util.ComboBoxDicUtil.PeriodTypeDic()[periodType];
            }
        }
        public string RecordTypeStr
        {
            get
            {
                return Util.ComboBoxDicUtil.PeriodRecordTypeDic()[recordType];
            }
        }
        /// <summary>
        /// Both lists start as null until assigned; readers must check before iterating.
        /// </summary>
        public List<PeriodTimeInfo> PeriodTimeInfos { get => periodTimeInfos; set => periodTimeInfos = value; }
        public List<PeriodDateInfo> PeriodDateInfos { get => periodDateInfos; set => periodDateInfos = value; }
    }

    /// <summary>
    /// Start and end are kept as plain strings; no format or order between them is enforced.
    /// </summary>
    public class PeriodTimeInfo {
        private int num;
        private string startTime;
        private string endTime;

        public int Num { get => num; set => num = value; }
        public string StartTime { get => startTime; set => startTime = value; }
        public string EndTime { get => endTime; set => endTime = value; }
    }
    public class PeriodDateInfo
    {
        private int num;
        private string startDate;
        private string endDate;

        public int Num { get => num; set => num = value; }
        public string StartDate { get => startDate; set => startDate = value; }
        public string EndDate { get => endDate; set => endDate = value; }
    }
}
