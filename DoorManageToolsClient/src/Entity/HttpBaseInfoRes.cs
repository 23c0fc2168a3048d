namespace DoorManageToolsClient.Entity
{
    /// <summary>
    /// 设备HTTP应答的公共部分: the status that HttpReqUtil.CheckHttpReqResult reads.
    /// </summary>
    public class HttpBaseInfoRes
    {
        /// <summary> 状态码, 200 = 成功 </summary>
        public int StatusCode { get; set; }
        /// <summary> 状态说明 </summary>
        public string StatusString { get; set; }
    }
}
