namespace DoorManageToolsClient
{
    /// <summary>
    /// IP地址控件的VM: the four parts of a dotted address
    /// </summary>
    public class IpAddressViewModel : ViewModelBase
    {
        private string part1;
        private string part2;
        private string part3;
        private string part4;

        public string Part1 { get { return part1; } set { part1 = value; OnPropertyChanged(); } }
        public string Part2 { get { return part2; } set { part2 = value; OnPropertyChanged(); } }
        public string Part3 { get { return part3; } set { part3 = value; OnPropertyChanged(); } }
        public string Part4 { get { return part4; } set { part4 = value; OnPropertyChanged(); } }

        /// <summary>
        /// Splits "a.b.c.d" into the four parts; anything else clears them.
        /// </summary>
        public void SetAddress(string address)
        {
            string[] parts = (address ?? "").Split('.');
            bool isIp = parts.Length == 4;
            Part1 = isIp ? parts[0] : "";
            Part2 = isIp ? parts[1] : "";
            Part3 = isIp ? parts[2] : "";
            Part4 = isIp ? parts[3] : "";
        }
    }
}
