/*
 * Carries one movie between the data layer and the movie pages as plain settable properties. Every
 * string property starts as an empty string instead of null, so a field that was never set reads
 * as "".
 */
namespace FreePlaySystem.Data
{
    /// <summary>
    /// One movie (row of tblMovie) as MoviesPost.aspx and MaintainMovies.aspx use it.
    /// </summary>
    public class MoviesInfo
    {
        public int MovieID { get; set; }
        public string MovieCategory { get; set; } = string.Empty;
        public string MovieName { get; set; } = string.Empty;
        public string MovieRating { get; set; } = string.Empty;
        /// <summary>
        /// The release date is held as text rather than a DateTime, and this class sets no format
        /// for it.
        /// </summary>
        public string dteReleaseDate { get; set; } = string.Empty;
        public string Details { get; set; } = string.Empty;
        public string MovieMetaTitle { get; set; } = string.Empty;
        public string MovieMetaDescription { get; set; } = string.Empty;
        public string MovieMetaKeyWord { get; set; } = string.Empty;
        public string MovieCast { get; set; } = string.Empty;
        public string MovieProducer { get; set; } = string.Empty;
        public string MovieDirector { get; set; } = string.Empty;
        public string MovieLanguage { get; set; } = string.Empty;
        public string MovieQuality { get; set; } = string.Empty;
        public string MovieGene { get; set; } = string.Empty;
        public string DownloadLink { get; set; } = string.Empty;
        public string TrailerLink { get; set; } = string.Empty;
        public string PosterImage { get; set; } = string.Empty;
        public string Image1 { get; set; } = string.Empty;
        public string Image2 { get; set; } = string.Empty;
        public string Image3 { get; set; } = string.Empty;
        public string Image4 { get; set; } = string.Empty;
        /// <summary>
        /// The two counters and MovieID start at 0 and hold only what a caller assigns.
        /// </summary>
        public int ViewsCounter { get; set; }
        public int DownladCounter { get; set; }
    }
}
