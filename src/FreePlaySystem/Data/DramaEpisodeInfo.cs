namespace FreePlaySystem.Data
{
    /// <summary>
    /// An episode of a drama (MaintainDrama); DramaName is the name of its drama.
    /// </summary>
    public class DramaEpisodeInfo
    {
        public int DramaEpisodeID { get; set; }
        public int fkDramaChannelID { get; set; }
        public int fkDramaID { get; set; }
        public string DramaName { get; set; }
        public string dteEpisodeDate { get; set; }
        public string EpisodeNumber { get; set; }
        public string EpisodeEmbedLink { get; set; }
        public string EpisodeMetaTitle { get; set; }
    }
}
