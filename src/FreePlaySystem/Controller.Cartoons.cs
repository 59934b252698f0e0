/*
 * Reads and writes cartoons and their episodes in PostgreSQL through the shared GetDataSet,
 * GetDataRow and ExecuteScalar helpers, passing values in argument order to the numbered
 * parameters @p0, @p1 and onward. Two column constants hold the SELECT and FROM parts of the
 * cartoon and episode queries, and each reader appends its own WHERE, ORDER BY and LIMIT. The
 * single-row readers copy a row into CartoonInfo or CartoonEpisodeInfo through GetCartoonField, so
 * a missing row yields zero ids and empty strings rather than an exception. Every public method
 * rethrows with throw;, which keeps the stack trace, so callers see the helpers' failures
 * unchanged.
 */
using System;
using System.Data;
using FreePlaySystem.Data;

namespace FreePlaySystem
{
    public partial class Controller
    {
        #region Cartoons

        /// <summary>
        /// The episode count is a correlated subquery run for each cartoon row; COUNT yields bigint
        /// in PostgreSQL, so the ::int cast makes the column an Int32. The trailing space lets
        /// callers append WHERE or ORDER BY directly.
        /// </summary>
        private const string strCartoonColumns =
            "SELECT c.pkCartoonID, c.varCartoonName, c.varDescription, c.varPosterImage, c.varMetaTitle, " +
            "c.varMetaDescription, c.varMetaKeyWord, c.intViews, c.dteAddedDate, " +
            "(SELECT COUNT(*) FROM tblCartoonEpisode e WHERE e.fkCartoonID = c.pkCartoonID)::int AS intEpisodeCount " +
            "FROM tblCartoon c ";

        /// <summary>
        /// Joins each episode to its cartoon so readers get varCartoonName, and adds
        /// strEpisodeDate, the episode date as yyyy-MM-dd text, which GetCartoonEpisodeData reads
        /// instead of the raw date column.
        /// </summary>
        private const string strCartoonEpisodeColumns =
            "SELECT e.pkEpisodeID, e.fkCartoonID, c.varCartoonName, e.varEpisodeTitle, e.varEpisodeLink, e.dteEpisodeDate, " +
            "to_char(e.dteEpisodeDate, 'YYYY-MM-DD') AS strEpisodeDate, e.varMetaTitle, e.varMetaDescription, e.varMetaKeyWord " +
            "FROM tblCartoonEpisode e JOIN tblCartoon c ON c.pkCartoonID = e.fkCartoonID ";

        /// <summary>A column of a row, or null when there is no row.</summary>
        private static object GetCartoonField(DataRow objRow, string strColumn)
        {
            // Convert.ToInt32 turns the null returned here into 0 and Convert.ToString turns it
            // into an empty string, which is how the single-row readers build an empty object for
            // an unknown id.
            return objRow == null ? null : objRow[strColumn];
        }

        /// <summary>Cartoons for the public lists: "Latest" newest few, "Top" most viewed, "All" newest page, "AllInAll" every one, newest first.</summary>
        public DataSet GetAllCartoons(string strConn, string strCategory, string strType)
        {
            try
            {
                string strSql;
                // A null or unrecognised strType falls to the default branch and returns every
                // cartoon instead of failing.
                switch (strType)
                {
                    case "Latest":
                        strSql = strCartoonColumns + "ORDER BY c.pkCartoonID DESC LIMIT 6";
                        break;
                    // Ties in view count go to the newer cartoon: with 50 views each, id 9 comes
                    // before id 4.
                    case "Top":
                        strSql = strCartoonColumns + "ORDER BY c.intViews DESC, c.pkCartoonID DESC LIMIT 6";
                        break;
                    case "All":
                        strSql = strCartoonColumns + "ORDER BY c.pkCartoonID DESC LIMIT 12";
                        break;
                    default:
                        strSql = strCartoonColumns + "ORDER BY c.pkCartoonID DESC";
                        break;
                }
                return GetDataSet(strConn, strSql);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Cartoons whose name matches the pattern (already wrapped as %text%), newest first.</summary>
        public DataSet GetAllCartoonsSearch(string strConn, string strSearch, string strType)
        {
            try
            {
                // ILIKE matches case-insensitively and the pattern is used as given, so text
                // without % around it only matches a whole name.
                return GetDataSet(strConn, strCartoonColumns + "WHERE c.varCartoonName ILIKE @p0 ORDER BY c.pkCartoonID DESC", strSearch);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>One cartoon; its text members are empty when there is no such cartoon.</summary>
        public CartoonInfo GetCartoonData(string strConn, int intCartoonID)
        {
            try
            {
                // GetDataRow gives null when no cartoon has the id; the object is still built and
                // returned, with CartoonID 0.
                DataRow objRow = GetDataRow(strConn, strCartoonColumns + "WHERE c.pkCartoonID = @p0", intCartoonID);
                CartoonInfo objInfo = new CartoonInfo();
                objInfo.CartoonID = Convert.ToInt32(GetCartoonField(objRow, "pkCartoonID"));
                objInfo.CartoonName = Convert.ToString(GetCartoonField(objRow, "varCartoonName"));
                objInfo.Description = Convert.ToString(GetCartoonField(objRow, "varDescription"));
                objInfo.PosterImage = Convert.ToString(GetCartoonField(objRow, "varPosterImage"));
                objInfo.MetaTitle = Convert.ToString(GetCartoonField(objRow, "varMetaTitle"));
                objInfo.MetaDescription = Convert.ToString(GetCartoonField(objRow, "varMetaDescription"));
                objInfo.MetaKeyWord = Convert.ToString(GetCartoonField(objRow, "varMetaKeyWord"));
                return objInfo;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>The episodes of one cartoon, in episode order (oldest first).</summary>
        public DataSet GetCartoonEpisodeDataPreview(string strConn, int intCartoonID)
        {
            try
            {
                // Episodes sharing a date follow ascending pkEpisodeID, which breaks the tie.
                return GetDataSet(strConn, strCartoonEpisodeColumns + "WHERE e.fkCartoonID = @p0 ORDER BY e.dteEpisodeDate, e.pkEpisodeID", intCartoonID);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Adds one view to a cartoon and returns its new count (0 when there is no such cartoon).</summary>
        public int UpdateCartoonViewsCounter(string strConn, int intCartoonID)
        {
            try
            {
                // The increment and the read happen in one UPDATE ... RETURNING statement, so the
                // count returned is the value this call wrote, not one re-read afterwards.
                object objViews = ExecuteScalar(strConn,
                    "UPDATE tblCartoon SET intViews = intViews + 1 WHERE pkCartoonID = @p0 RETURNING intViews", intCartoonID);
                // No matching row leaves the helper result null, which maps to 0.
                return objViews == null ? 0 : Convert.ToInt32(objViews);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Admin grid: every cartoon with each of its episodes (pkEpisodeID 0 for a cartoon without episodes).</summary>
        public DataSet GetCartoonDataList(string strConn)
        {
            try
            {
                // The LEFT JOIN keeps a cartoon without episodes as one row whose episode columns
                // are null, and COALESCE turns that row's pkEpisodeID into 0 so the grid key is
                // never null. Within a cartoon, episodes run newest date first, then higher id.
                return GetDataSet(strConn,
                    "SELECT c.pkCartoonID, COALESCE(e.pkEpisodeID, 0) AS pkEpisodeID, c.varCartoonName, c.varPosterImage, c.intViews, " +
                    "e.varEpisodeTitle, e.varEpisodeLink, e.dteEpisodeDate " +
                    "FROM tblCartoon c LEFT JOIN tblCartoonEpisode e ON e.fkCartoonID = c.pkCartoonID " +
                    "ORDER BY c.pkCartoonID DESC, e.dteEpisodeDate DESC, e.pkEpisodeID DESC");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Every cartoon's id and name, by name, for the episode form's list.</summary>
        public DataSet GetCartoonList(string strConn)
        {
            try
            {
                // Ordering by id after name keeps cartoons with the same name in a fixed order.
                return GetDataSet(strConn, "SELECT pkCartoonID, varCartoonName FROM tblCartoon ORDER BY varCartoonName, pkCartoonID");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Stores a new cartoon and returns its id.</summary>
        public int AddCartoon(string strConn, CartoonInfo objInfo)
        {
            try
            {
                // Values bind in argument order to @p0 through @p5; RETURNING makes the generated
                // key the scalar result, which Convert.ToInt32 turns into the returned id.
                // intViews and dteAddedDate are not set here.
                return Convert.ToInt32(ExecuteScalar(strConn,
                    "INSERT INTO tblCartoon (varCartoonName, varDescription, varPosterImage, varMetaTitle, varMetaDescription, varMetaKeyWord) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p4, @p5) RETURNING pkCartoonID",
                    objInfo.CartoonName, objInfo.Description, objInfo.PosterImage, objInfo.MetaTitle, objInfo.MetaDescription, objInfo.MetaKeyWord));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Saves the changes to a cartoon.</summary>
        public void UpdateCartoon(string strConn, CartoonInfo objInfo)
        {
            try
            {
                // The id is passed first because the WHERE uses @p0 while the fields use @p1 to
                // @p6; reordering the arguments would write the wrong columns. The scalar result
                // is not used.
                ExecuteScalar(strConn,
                    "UPDATE tblCartoon SET varCartoonName = @p1, varDescription = @p2, varPosterImage = @p3, varMetaTitle = @p4, " +
                    "varMetaDescription = @p5, varMetaKeyWord = @p6 WHERE pkCartoonID = @p0",
                    objInfo.CartoonID, objInfo.CartoonName, objInfo.Description, objInfo.PosterImage, objInfo.MetaTitle, objInfo.MetaDescription, objInfo.MetaKeyWord);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Stores a new episode and returns its id; an empty date becomes today.</summary>
        public int AddCartoonEpisode(string strConn, CartoonEpisodeInfo objInfo)
        {
            try
            {
                // NULLIF turns an empty date string into NULL before the ::date cast, since
                // PostgreSQL cannot cast '' to a date, and COALESCE then puts CURRENT_DATE in its
                // place; yyyy-MM-dd text is stored as that date.
                return Convert.ToInt32(ExecuteScalar(strConn,
                    "INSERT INTO tblCartoonEpisode (fkCartoonID, varEpisodeTitle, varEpisodeLink, dteEpisodeDate, varMetaTitle, varMetaDescription, varMetaKeyWord) " +
                    "VALUES (@p0, @p1, @p2, COALESCE(NULLIF(@p3, '')::date, CURRENT_DATE), @p4, @p5, @p6) RETURNING pkEpisodeID",
                    objInfo.fkCartoonID, objInfo.EpisodeTitle, objInfo.EpisodeLink, objInfo.dteEpisodeDate, objInfo.MetaTitle, objInfo.MetaDescription, objInfo.MetaKeyWord));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Saves the changes to an episode; an empty date becomes today.</summary>
        public void UpdateCartoonEpisode(string strConn, CartoonEpisodeInfo objInfo)
        {
            try
            {
                // Same date rule as AddCartoonEpisode; here the episode id is @p0 and fkCartoonID
                // is @p1, so an episode can be moved to another cartoon.
                ExecuteScalar(strConn,
                    "UPDATE tblCartoonEpisode SET fkCartoonID = @p1, varEpisodeTitle = @p2, varEpisodeLink = @p3, " +
                    "dteEpisodeDate = COALESCE(NULLIF(@p4, '')::date, CURRENT_DATE), varMetaTitle = @p5, varMetaDescription = @p6, varMetaKeyWord = @p7 " +
                    "WHERE pkEpisodeID = @p0",
                    objInfo.EpisodeID, objInfo.fkCartoonID, objInfo.EpisodeTitle, objInfo.EpisodeLink, objInfo.dteEpisodeDate, objInfo.MetaTitle, objInfo.MetaDescription, objInfo.MetaKeyWord);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>One episode with the name of its cartoon; dteEpisodeDate as yyyy-MM-dd.</summary>
        public CartoonEpisodeInfo GetCartoonEpisodeData(string strConn, int intEpisodeID)
        {
            try
            {
                // For an unknown id GetCartoonField yields null for every field, giving EpisodeID
                // 0, fkCartoonID 0 and empty strings.
                DataRow objRow = GetDataRow(strConn, strCartoonEpisodeColumns + "WHERE e.pkEpisodeID = @p0", intEpisodeID);
                CartoonEpisodeInfo objInfo = new CartoonEpisodeInfo();
                objInfo.EpisodeID = Convert.ToInt32(GetCartoonField(objRow, "pkEpisodeID"));
                objInfo.fkCartoonID = Convert.ToInt32(GetCartoonField(objRow, "fkCartoonID"));
                objInfo.CartoonName = Convert.ToString(GetCartoonField(objRow, "varCartoonName"));
                objInfo.EpisodeTitle = Convert.ToString(GetCartoonField(objRow, "varEpisodeTitle"));
                objInfo.EpisodeLink = Convert.ToString(GetCartoonField(objRow, "varEpisodeLink"));
                // The formatted strEpisodeDate is read rather than dteEpisodeDate, so the string
                // holds only the date part, in the form AddCartoonEpisode and UpdateCartoonEpisode
                // cast back to a date.
                objInfo.dteEpisodeDate = Convert.ToString(GetCartoonField(objRow, "strEpisodeDate"));
                objInfo.MetaTitle = Convert.ToString(GetCartoonField(objRow, "varMetaTitle"));
                objInfo.MetaDescription = Convert.ToString(GetCartoonField(objRow, "varMetaDescription"));
                objInfo.MetaKeyWord = Convert.ToString(GetCartoonField(objRow, "varMetaKeyWord"));
                return objInfo;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Deletes the episodes whose ids arrive as "3, 7" and returns how many went.</summary>
        public int DeleteSelectedCartoonEpisodes(string strConn, string strIDs)
        {
            try
            {
                // GetIDs turns the comma-separated text into the @p0 value that ANY compares
                // against; the CTE's DELETE ... RETURNING 1 emits one row per deleted episode,
                // which COUNT(*) totals, so ids that match nothing or appear twice add nothing
                // beyond the rows actually removed.
                return Convert.ToInt32(ExecuteScalar(strConn,
                    "WITH d AS (DELETE FROM tblCartoonEpisode WHERE pkEpisodeID = ANY(@p0) RETURNING 1) SELECT COUNT(*) FROM d",
                    GetIDs(strIDs)));
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion
    }
}
