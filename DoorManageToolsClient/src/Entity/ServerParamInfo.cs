namespace DoorManageToolsClient.Entity
{
    /// <summary>
    /// 门禁服务器参数 (gpacs_servercfg)
    /// </summary>
    public class SetServerParamInfoReq : HttpBaseInfoReq
    {
        public string ServerIP { get; set; }
        public int ServerPort { get; set; }
        public string PwdKey { get; set; }
        public string PwdLogin { get; set; }
        public string PwdAuthorization { get; set; }
        public string ModuleCode { get; set; }
    }

    /// <summary>
    /// 门禁服务器参数的返回实体
    /// </summary>
    public class GetServerParamInfoRes : HttpBaseInfoRes
    {
        public string ServerIP { get; set; }
        public int ServerPort { get; set; }
        public string PwdKey { get; set; }
        public string PwdLogin { get; set; }
        public string PwdAuthorization { get; set; }
        public string ModuleCode { get; set; }
    }
}
