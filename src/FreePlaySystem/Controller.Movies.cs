/*
 * Reads and writes rows of the PostgreSQL table tblMovie for the public movie pages and the admin
 * screens of this partial Controller. Every method builds its SQL text and passes it to the shared
 * helpers GetDataSet, GetDataRow or ExecuteScalar, together with the connection string and any
 * values for the numbered placeholders @p0, @p1 and so on. The list, search and single-movie
 * queries all select strMovieColumns, so their rows have one shape. Any failure is rethrown
 * unchanged to the caller.
 */
using System;
using System.Data;
using FreePlaySystem.Data;

namespace FreePlaySystem
{
    public partial class Controller
    {
        #region Movies

        /// <summary>
        /// This is the shared select list. GetMoviesData reads each of these columns by name, so
        /// dropping one from the list makes that method throw, and adding one adds it to every
        /// DataSet built from the list.
        /// </summary>
        private const string strMovieColumns =
            "pkMovieID, varMovieCategory, varMovieName, varMovieRating, dteReleaseDate, varDetails, " +
            "varMovieMetaTitle, varMovieMetaDescription, varMovieMetaKeyWord, varMovieCast, varMovieProducer, " +
            "varMovieDirector, varMovieLanguage, varMovieQuality, varMovieGenre, varDownloadLink, varTrailerLink, " +
            "varPosterImage, varImage1, varImage2, varImage3, varImage4, intViewsCounter, intDownloadCounter";

        /// <summary>A category's movies (Bollywood, Hollywood, Animated, Others): Latest (newest six), Popular (six most viewed), AllMovies (newest first) or Date (release years as intYear, newest first).</summary>
        public DataSet GetAllMovies(string strConn, string strCategory, string strType)
        {
            try
            {
                string strSql;
                // The list kind picks one of four fixed SQL texts, and only the category goes in
                // as @p0. lower() on both sides makes the match ignore case, so "hollywood" finds
                // rows stored as "Hollywood".
                switch (strType)
                {
                    case "Latest":
                        // pkMovieID DESC breaks ties between movies with the same release date, so
                        // LIMIT 6 keeps returning the same six.
                        strSql = "SELECT " + strMovieColumns + " FROM tblMovie WHERE lower(varMovieCategory) = lower(@p0) " +
                                 "ORDER BY dteReleaseDate DESC, pkMovieID DESC LIMIT 6";
                        break;
                    case "Popular":
                        // Movies are ordered by most views first. Equal view counts fall back to
                        // the newest release, then the highest id.
                        strSql = "SELECT " + strMovieColumns + " FROM tblMovie WHERE lower(varMovieCategory) = lower(@p0) " +
                                 "ORDER BY intViewsCounter DESC, dteReleaseDate DESC, pkMovieID DESC LIMIT 6";
                        break;
                    case "AllMovies":
                        strSql = "SELECT " + strMovieColumns + " FROM tblMovie WHERE lower(varMovieCategory) = lower(@p0) " +
                                 "ORDER BY dteReleaseDate DESC, pkMovieID DESC";
                        break;
                    case "Date":
                        // Returns one intYear column, not movie rows. DISTINCT collapses movies of
                        // the same year, so releases in 2019, 2019 and 2021 give 2021 then 2019. A
                        // movie without a release date adds a null year, which PostgreSQL sorts
                        // first under DESC.
                        strSql = "SELECT DISTINCT EXTRACT(YEAR FROM dteReleaseDate)::int AS intYear FROM tblMovie " +
                                 "WHERE lower(varMovieCategory) = lower(@p0) ORDER BY intYear DESC";
                        break;
                    default:
                        // Any other list name stops here, before the database is reached. The case
                        // labels match exactly, so "latest" lands here too.
                        throw new ArgumentException("Unknown movie list: " + strType, "strType");
                }
                DataSet ods = GetDataSet(strConn, strSql, strCategory);
                return ods;
            }
            catch (Exception)
            {
                // throw; rethrows the same exception with its original stack trace, as if there
                // were no catch.
                throw;
            }
        }

        /// <summary>A category's movies, newest first, whose name (Search), genres (Genre), quality (Quality) or release year (Date) matches the %pattern%.</summary>
        public DataSet GetSearchMovieList(string strConn, string strCategory, string strSearchType, string strPattern)
        {
            try
            {
                string strWhere;
                // Only the WHERE condition differs between search kinds: the category stays @p0
                // and the pattern is @p1. ILIKE ignores case but adds no wildcards, so the caller
                // supplies them. "%war%" finds "Star Wars", while plain "war" matches only a value
                // that is exactly war in some casing.
                switch (strSearchType)
                {
                    case "Search":
                        strWhere = "varMovieName ILIKE @p1";
                        break;
                    case "Genre":
                        strWhere = "varMovieGenre ILIKE @p1";
                        break;
                    case "Quality":
                        strWhere = "varMovieQuality ILIKE @p1";
                        break;
                    case "Date":
                        // The year is cast to text so the same pattern match works. A 2019 release
                        // gives "2019", which "%201%" matches along with every year from 2010 to
                        // 2019.
                        strWhere = "EXTRACT(YEAR FROM dteReleaseDate)::int::text ILIKE @p1";
                        break;
                    default:
                        throw new ArgumentException("Unknown movie search: " + strSearchType, "strSearchType");
                }
                // The chosen condition is joined into the SQL text, while the category and pattern
                // go in as values in placeholder order.
                DataSet ods = GetDataSet(strConn,
                    "SELECT " + strMovieColumns + " FROM tblMovie WHERE lower(varMovieCategory) = lower(@p0) AND " + strWhere +
                    " ORDER BY dteReleaseDate DESC, pkMovieID DESC",
                    strCategory, strPattern);
                return ods;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>One movie; its dteReleaseDate comes as yyyy-MM-dd (an empty MoviesInfo when no movie has that id).</summary>
        public MoviesInfo GetMoviesData(string strConn, int intMovieID)
        {
            try
            {
                MoviesInfo objInfo = new MoviesInfo();
                // A lookup by primary key finds at most one row. When GetDataRow gives null, the
                // new objInfo is returned with its default values.
                DataRow objRow = GetDataRow(strConn,
                    "SELECT " + strMovieColumns + " FROM tblMovie WHERE pkMovieID = @p0", intMovieID);
                if (objRow != null)
                {
                    // Convert.ToString turns a NULL column (DBNull) into an empty string, so the
                    // text fields of a found movie are never null. Convert.ToInt32 throws on
                    // DBNull, so the id and both counters must hold numbers.
                    objInfo.MovieID = Convert.ToInt32(objRow["pkMovieID"]);
                    objInfo.MovieCategory = Convert.ToString(objRow["varMovieCategory"]);
                    objInfo.MovieName = Convert.ToString(objRow["varMovieName"]);
                    objInfo.MovieRating = Convert.ToString(objRow["varMovieRating"]);
                    // The date needs its own DBNull check because Convert.ToDateTime throws on
                    // DBNull. The yyyy-MM-dd text is the form that AddMovies and UpdateMovies cast
                    // back with ::date.
                    objInfo.dteReleaseDate = objRow["dteReleaseDate"] == DBNull.Value ? string.Empty : Convert.ToDateTime(objRow["dteReleaseDate"]).ToString("yyyy-MM-dd");
                    objInfo.Details = Convert.ToString(objRow["varDetails"]);
                    objInfo.MovieMetaTitle = Convert.ToString(objRow["varMovieMetaTitle"]);
                    objInfo.MovieMetaDescription = Convert.ToString(objRow["varMovieMetaDescription"]);
                    objInfo.MovieMetaKeyWord = Convert.ToString(objRow["varMovieMetaKeyWord"]);
                    objInfo.MovieCast = Convert.ToString(objRow["varMovieCast"]);
                    objInfo.MovieProducer = Convert.ToString(objRow["varMovieProducer"]);
                    objInfo.MovieDirector = Convert.ToString(objRow["varMovieDirector"]);
                    objInfo.MovieLanguage = Convert.ToString(objRow["varMovieLanguage"]);
                    objInfo.MovieQuality = Convert.ToString(objRow["varMovieQuality"]);
                    objInfo.MovieGene = Convert.ToString(objRow["varMovieGenre"]);
                    objInfo.DownloadLink = Convert.ToString(objRow["varDownloadLink"]);
                    objInfo.TrailerLink = Convert.ToString(objRow["varTrailerLink"]);
                    objInfo.PosterImage = Convert.ToString(objRow["varPosterImage"]);
                    objInfo.Image1 = Convert.ToString(objRow["varImage1"]);
                    objInfo.Image2 = Convert.ToString(objRow["varImage2"]);
                    objInfo.Image3 = Convert.ToString(objRow["varImage3"]);
                    objInfo.Image4 = Convert.ToString(objRow["varImage4"]);
                    objInfo.ViewsCounter = Convert.ToInt32(objRow["intViewsCounter"]);
                    objInfo.DownladCounter = Convert.ToInt32(objRow["intDownloadCounter"]);
                }
                return objInfo;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Counts one more view of a movie and returns its new view count (0 when no movie has that id).</summary>
        public int UpdateMovieViews(string strConn, int intMovieID)
        {
            try
            {
                // The increment and the read happen in one UPDATE, so two views at the same moment
                // both count. RETURNING hands back the value after the increment: a counter at 41
                // becomes 42, and 42 is returned.
                object objCount = ExecuteScalar(strConn,
                    "UPDATE tblMovie SET intViewsCounter = intViewsCounter + 1 WHERE pkMovieID = @p0 RETURNING intViewsCounter",
                    intMovieID);
                // A null result, which comes back when no row has the id, and a NULL counter both
                // become 0.
                return (objCount == null || objCount == DBNull.Value) ? 0 : Convert.ToInt32(objCount);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Counts one more download of a movie and returns its new download count (0 when no movie has that id).</summary>
        public int UpdateMovieDownloadCounter(string strConn, int intMovieID)
        {
            try
            {
                // This is the same single-statement increment as UpdateMovieViews, applied to the
                // download counter.
                object objCount = ExecuteScalar(strConn,
                    "UPDATE tblMovie SET intDownloadCounter = intDownloadCounter + 1 WHERE pkMovieID = @p0 RETURNING intDownloadCounter",
                    intMovieID);
                return (objCount == null || objCount == DBNull.Value) ? 0 : Convert.ToInt32(objCount);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Every movie for the admin grid (key pkMovieID), newest added first.</summary>
        public DataSet GetMoviesList(string strConn)
        {
            try
            {
                // Sorted by id alone, so the most recently added row comes first whatever its
                // release date.
                DataSet ods = GetDataSet(strConn,
                    "SELECT " + strMovieColumns + " FROM tblMovie ORDER BY pkMovieID DESC");
                return ods;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Stores a new movie and returns its id.</summary>
        public int AddMovies(string strConn, MoviesInfo objInfo)
        {
            try
            {
                // The INSERT leaves pkMovieID and both counters to the table, and RETURNING gives
                // back the new key. The 21 values fill @p0 to @p20 in column order, so a new
                // column needs a placeholder and a value in the same position. Optional text
                // fields become empty strings through ??, while category, name and dteReleaseDate
                // pass as they come. dteReleaseDate must be text that PostgreSQL reads as a date,
                // and an empty string fails the ::date cast.
                object objID = ExecuteScalar(strConn,
                    "INSERT INTO tblMovie (varMovieCategory, varMovieName, varMovieRating, dteReleaseDate, varDetails, " +
                    "varMovieMetaTitle, varMovieMetaDescription, varMovieMetaKeyWord, varMovieCast, varMovieProducer, " +
                    "varMovieDirector, varMovieLanguage, varMovieQuality, varMovieGenre, varDownloadLink, varTrailerLink, " +
                    "varPosterImage, varImage1, varImage2, varImage3, varImage4) " +
                    "VALUES (@p0, @p1, @p2, @p3::date, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, " +
                    "@p16, @p17, @p18, @p19, @p20) RETURNING pkMovieID",
                    objInfo.MovieCategory, objInfo.MovieName, objInfo.MovieRating ?? string.Empty, objInfo.dteReleaseDate,
                    objInfo.Details ?? string.Empty, objInfo.MovieMetaTitle ?? string.Empty, objInfo.MovieMetaDescription ?? string.Empty,
                    objInfo.MovieMetaKeyWord ?? string.Empty, objInfo.MovieCast ?? string.Empty, objInfo.MovieProducer ?? string.Empty,
                    objInfo.MovieDirector ?? string.Empty, objInfo.MovieLanguage ?? string.Empty, objInfo.MovieQuality ?? string.Empty,
                    objInfo.MovieGene ?? string.Empty, objInfo.DownloadLink ?? string.Empty, objInfo.TrailerLink ?? string.Empty,
                    objInfo.PosterImage ?? string.Empty, objInfo.Image1 ?? string.Empty, objInfo.Image2 ?? string.Empty,
                    objInfo.Image3 ?? string.Empty, objInfo.Image4 ?? string.Empty);
                return Convert.ToInt32(objID);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Saves the changes to the movie objInfo.MovieID; its counters stay as they are.</summary>
        public void UpdateMovies(string strConn, MoviesInfo objInfo)
        {
            try
            {
                // Unlike AddMovies, @p0 here is the id and the fields run from @p1 to @p21, so the
                // value list starts with objInfo.MovieID. The counters are not in the SET list, so
                // views and downloads survive an edit. An id that matches no row changes nothing
                // and raises no error, and the scalar result is ignored.
                ExecuteScalar(strConn,
                    "UPDATE tblMovie SET varMovieCategory = @p1, varMovieName = @p2, varMovieRating = @p3, dteReleaseDate = @p4::date, " +
                    "varDetails = @p5, varMovieMetaTitle = @p6, varMovieMetaDescription = @p7, varMovieMetaKeyWord = @p8, " +
                    "varMovieCast = @p9, varMovieProducer = @p10, varMovieDirector = @p11, varMovieLanguage = @p12, " +
                    "varMovieQuality = @p13, varMovieGenre = @p14, varDownloadLink = @p15, varTrailerLink = @p16, " +
                    "varPosterImage = @p17, varImage1 = @p18, varImage2 = @p19, varImage3 = @p20, varImage4 = @p21 " +
                    "WHERE pkMovieID = @p0",
                    objInfo.MovieID, objInfo.MovieCategory, objInfo.MovieName, objInfo.MovieRating ?? string.Empty, objInfo.dteReleaseDate,
                    objInfo.Details ?? string.Empty, objInfo.MovieMetaTitle ?? string.Empty, objInfo.MovieMetaDescription ?? string.Empty,
                    objInfo.MovieMetaKeyWord ?? string.Empty, objInfo.MovieCast ?? string.Empty, objInfo.MovieProducer ?? string.Empty,
                    objInfo.MovieDirector ?? string.Empty, objInfo.MovieLanguage ?? string.Empty, objInfo.MovieQuality ?? string.Empty,
                    objInfo.MovieGene ?? string.Empty, objInfo.DownloadLink ?? string.Empty, objInfo.TrailerLink ?? string.Empty,
                    objInfo.PosterImage ?? string.Empty, objInfo.Image1 ?? string.Empty, objInfo.Image2 ?? string.Empty,
                    objInfo.Image3 ?? string.Empty, objInfo.Image4 ?? string.Empty);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Deletes the movies whose ids arrive joined as "3, 7".</summary>
        public void DeleteSelectedMovies(string strConn, string strMovieIDs)
        {
            try
            {
                // One statement removes every listed id: = ANY compares pkMovieID with each
                // element that GetIDs builds from the joined text, and ids with no row are
                // skipped.
                ExecuteScalar(strConn, "DELETE FROM tblMovie WHERE pkMovieID = ANY(@p0)", GetIDs(strMovieIDs));
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion
    }
}
