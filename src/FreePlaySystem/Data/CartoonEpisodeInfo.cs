namespace FreePlaySystem.Data
{
    /// <summary>One episode of a cartoon; CartoonName is the name of the cartoon it belongs to.</summary>
    public class CartoonEpisodeInfo
    {
        public int EpisodeID { get; set; }
        public int fkCartoonID { get; set; }
        public string CartoonName { get; set; }
        public string EpisodeTitle { get; set; }
        public string EpisodeLink { get; set; }
        public string dteEpisodeDate { get; set; }
        public string MetaTitle { get; set; }
        public string MetaDescription { get; set; }
        public string MetaKeyWord { get; set; }
    }
}
