namespace FreePlaySystem.Data
{
    /// <summary>
    /// One song of an album (row of tblSong) as MaintainSongs.aspx uses it; the album is named by AblumName.
    /// </summary>
    public class SongPostInfo
    {
        public int SongID { get; set; }
        public string AblumName { get; set; } = string.Empty;
        public string SongName { get; set; } = string.Empty;
        public string SongsOnlinePlayLink120 { get; set; } = string.Empty;
        public string SongsOnlinePlayLink320 { get; set; } = string.Empty;
    }
}
