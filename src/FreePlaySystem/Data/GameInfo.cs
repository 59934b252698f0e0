/*
 * Carries one game between the data layer and the game pages as plain settable properties. Every
 * string starts as an empty string, so a partly filled object never hands null text to a page.
 */
namespace FreePlaySystem.Data
{
    /// <summary>
    /// One downloadable game (row of tblGame) as the game pages use it.
    /// </summary>
    public class GameInfo
    {
        public int GameID { get; set; }
        public string Title { get; set; } = string.Empty;
        public string MetaTitle { get; set; } = string.Empty;
        public string MetaDescription { get; set; } = string.Empty;
        public string MetaKeyword { get; set; } = string.Empty;
        public string ReleaseDate { get; set; } = string.Empty;
        public string SystemRequirements { get; set; } = string.Empty;
        public string Overview { get; set; } = string.Empty;
        public string Features { get; set; } = string.Empty;
        public string DownloadLink { get; set; } = string.Empty;
        public string TrailerLink { get; set; } = string.Empty;
        public string Image1 { get; set; } = string.Empty;
        public string Image2 { get; set; } = string.Empty;
        public string Image3 { get; set; } = string.Empty;
        public string Image4 { get; set; } = string.Empty;
        /// <summary>
        /// Both counters, like GameID, start at 0 on a new object and change only through their
        /// setters.
        /// </summary>
        public int ViewCounter { get; set; }
        public int DownloadCounter { get; set; }
    }
}
