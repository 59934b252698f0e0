namespace FreePlaySystem.Data
{
    /// <summary>
    /// One online game (row of tblOnlineGame) as the online game pages use it.
    /// </summary>
    public class OnlineGameInfo
    {
        public int OnlineGameID { get; set; }
        public string OnlineGameTitle { get; set; } = string.Empty;
        public string OnlineGameMetaTitle { get; set; } = string.Empty;
        public string OnlineGameMetaDescription { get; set; } = string.Empty;
        public string OnlineGameDescription { get; set; } = string.Empty;
        public string OnlineGameCode { get; set; } = string.Empty;
        public string OnlineGameJsLibarary { get; set; } = string.Empty;
        public string OnlineGamePosterImage { get; set; } = string.Empty;
        public int OnlineGameViewsCounter { get; set; }
    }
}
