namespace FreePlaySystem.Data
{
    /// <summary>
    /// A drama TV channel and its logo (MaintainDrama).
    /// </summary>
    public class DramaChannelInfo
    {
        public int DramaChannelID { get; set; }
        public string ChannelName { get; set; }
        public string ChannelLogo { get; set; }
    }
}
