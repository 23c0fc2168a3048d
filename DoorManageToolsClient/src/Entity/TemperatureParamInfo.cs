namespace DoorManageToolsClient.Entity
{
    /// <summary>
    /// 测温参数 (gpacs_temperature); values in the unit TemperatureType names
    /// </summary>
    public class SetTemperatureParamInfoReq : HttpBaseInfoReq
    {
        public int WorkMode { get; set; }
        /// <summary> 0 摄氏度, 1 华氏度 </summary>
        public int TemperatureType { get; set; }
        public bool FaceEnable { get; set; }
        public bool ThermometryEnable { get; set; }
        public bool MarkEnable { get; set; }
        public float AlarmValue { get; set; }
        public float Compensation { get; set; }
        public float InvalidValue { get; set; }
    }

    /// <summary>
    /// 测温参数的返回实体
    /// </summary>
    public class GetTemperatureParamInfoRes : HttpBaseInfoRes
    {
        public int WorkMode { get; set; }
        /// <summary> 0 摄氏度, 1 华氏度 </summary>
        public int TemperatureType { get; set; }
        public bool FaceEnable { get; set; }
        public bool ThermometryEnable { get; set; }
        public bool MarkEnable { get; set; }
        public float AlarmValue { get; set; }
        public float Compensation { get; set; }
        public float InvalidValue { get; set; }
    }
}
