namespace FreePlaySystem.Data
{
    /// <summary>
    /// One song album (row of tblAlbum) as SongsPost.aspx and MaintainSongs.aspx use it.
    /// </summary>
    public class SongsInfo
    {
        public int SongsID { get; set; }
        public string AblumName { get; set; } = string.Empty;
        public string SongsTittle { get; set; } = string.Empty;
        public string SongsCategory { get; set; } = string.Empty;
        public string SongsMetaTittle { get; set; } = string.Empty;
        public string SongsDescription { get; set; } = string.Empty;
        public string SongsMetaKeyWord { get; set; } = string.Empty;
        public string SongsMusicDirector { get; set; } = string.Empty;
        public string SongsLyricist { get; set; } = string.Empty;
        public string SongsSinger { get; set; } = string.Empty;
        public string SongsPosterImage { get; set; } = string.Empty;
        /// <summary>yyyy-MM-dd; null when the album was not found.</summary>
        public string dteReleaseDate { get; set; }
    }
}
