namespace DoorManageToolsClient.Entity
{
    /// <summary>
    /// 设备HTTP请求的公共部分. Property names are the JSON keys.
    /// </summary>
    public class HttpBaseInfoReq
    {
        /// <summary> GET / PUT (HttpReqConst) </summary>
        public string Function { get; set; }
        /// <summary> 命令 (HttpReqCommand) </summary>
        public string Command { get; set; }
        public AuthorizationBase Authorization { get; set; }
    }

    /// <summary>
    /// 设备账号认证信息
    /// </summary>
    public class AuthorizationBase
    {
        public AuthorizationBase(string account, string pwd)
        {
            Type = Util.HttpReqConst.TypeBasic;
            Username = account;
            Password = pwd;
        }

        public string Type { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
