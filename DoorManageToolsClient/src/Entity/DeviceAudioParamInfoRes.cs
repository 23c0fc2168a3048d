using System.Collections.Generic;


using Newtonsoft.Json;
namespace DoorManageToolsClient.Entity
{
    /// <summary>
    /// 音配置信息的返回实体
    /// </summary>
    public class DeviceAudioParamInfoRes : HttpBaseInfoRes
    {
        /// <summary>
        /// 获取或设置是否支持音频参数开关设置
        /// </summary>
        public bool AudioEnable { get; set; }
        /// <summary>
        /// 获取或设置当前音频时间类型
        /// </summary>
        public string AudioType { get; set; }
        /// <summary>
        /// 获取或设置支持的音频事件类型
        /// </summary>
        public List<string> AudioTypeoption { get; set; }
        /// <summary>
        /// 获取或设置当前音频采样类型
        /// </summary>
        public string AudioInputType { get; set; }
        /// <summary>
        /// 获取或设置当前支持音频采样类型
        /// </summary>
        public List<string> AudioInputTypeoption { get; set; }
        /// <summary>
        /// 获取或设置音频采样频率
        /// </summary>
        public int sampleRate { get; set; }
        /// <summary>
        /// 获取或设置音频采样位数
        /// </summary>
        public int sampleBitWidth { get; set; }
        /// <summary>
        /// 获取或设置输入音频音量
        /// </summary>
        public int Volumein { get; set; }
        /// <summary>
        /// 获取或设置输出音频音量
        /// </summary>
        public int Volumeout { get; set; }
        /// <summary>
        /// 获取或设置音频输出使能
        /// </summary>
        public string VolumeOutEnable { get; set; }
        /// <summary>
        /// 获取或设置音频AEC功能开关,true：打开 false：关闭
        /// </summary>
        public bool AudioAecStatus { get; set; }
    }
}
