namespace FreePlaySystem.Data
{
    /// <summary>
    /// A drama of a channel (MaintainDrama, DramasPost); ChannelName is the name of its channel.
    /// </summary>
    public class DramaInfo
    {
        public int DramaID { get; set; }
        public int fkDramaChannelID { get; set; }
        public string ChannelName { get; set; }
        public string DramaName { get; set; }
        public string DramaMetaTitle { get; set; }
        public string DramaMetaDescription { get; set; }
        public string DramaMetaKeyWord { get; set; }
        public string Description { get; set; }
        public string dteReleaseDate { get; set; }
        public string DramaImage { get; set; }
    }
}
