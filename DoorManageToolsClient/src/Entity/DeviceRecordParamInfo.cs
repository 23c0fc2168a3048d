namespace DoorManageToolsClient.Entity
{
    /// <summary>
    /// 通行记录参数 (gpacs_recordparam)
    /// </summary>
    public class SetDeviceRecordParamInfoReq : HttpBaseInfoReq
    {
        public int DeleteEnable { get; set; }
        public int DeleteTime { get; set; }
        public int Snapshot { get; set; }
        public int TempDisp { get; set; }
    }

    public class GetDeviceRecordParamInfoRes : HttpBaseInfoRes
    {
        public int DeleteEnable { get; set; }
        public int DeleteTime { get; set; }
        public int Snapshot { get; set; }
        public int TempDisp { get; set; }
    }
}
