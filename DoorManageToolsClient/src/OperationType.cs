using DoorManageToolsClient.Entity;

namespace DoorManageToolsClient
{
    /// <summary>
    /// 编辑/新增操作类型
    /// </summary>
    public enum OperationType
    {
        /// <summary>
        /// Starts at 1, so Add is 2 and the default value 0 names no member.
        /// </summary>
        Update = 1,//编辑
        Add,//新增
    }
}
