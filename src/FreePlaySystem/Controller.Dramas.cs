/*
 * Reads and writes drama channels, dramas and drama episodes in PostgreSQL through GetDataSet,
 * GetDataRow and ExecuteScalar, binding values in argument order to @p0, @p1 and onward. Drama
 * list queries are put together from three constants, the select list, the FROM with its channel
 * join and the newest-first ORDER BY, while a string list type picks the WHERE and LIMIT; an
 * unknown type raises ArgumentException. The single-row readers fill DramaInfo or DramaEpisodeInfo
 * only when a row exists, and dates go out as yyyy-MM-dd text through GetDramaDateText. The
 * writers turn null optional text into empty strings and an empty release date into NULL.
 */
using System;
using System.Data;
using System.Linq;
using FreePlaySystem.Data;

namespace FreePlaySystem
{
    public partial class Controller
    {
        #region Dramas

        /// <summary>
        /// Has no SELECT keyword, so callers prefix it; the episode count comes from a subquery run
        /// for each drama, cast from bigint to int, and TopRated sorts on its alias intEpisodes.
        /// </summary>
        private const string strDramaColumns =
            "d.pkDramaID, d.fkDramaChannelID, c.varChannelName, c.varChannelLogo, d.varDramaName, d.varDramaMetaTitle, " +
            "d.varDramaMetaDescription, d.varDramaMetaKeyWord, d.varDescription, d.dteReleaseDate, d.varDramaImage, " +
            "(SELECT COUNT(*) FROM tblDramaEpisode e WHERE e.fkDramaID = d.pkDramaID)::int AS intEpisodes";

        /// <summary>
        /// The leading space separates it from strDramaColumns. Because of the inner join, a drama
        /// appears in these lists only when its channel row exists.
        /// </summary>
        private const string strDramaFrom = " FROM tblDrama d JOIN tblDramaChannel c ON c.pkDramaChannelID = d.fkDramaChannelID";

        /// <summary>
        /// A DESC sort in PostgreSQL puts NULLs first by default, so NULLS LAST moves dramas
        /// without a release date behind dated ones; pkDramaID breaks ties.
        /// </summary>
        private const string strDramaNewestFirst = " ORDER BY d.dteReleaseDate DESC NULLS LAST, d.pkDramaID DESC";

        /// <summary>Formats a date column as yyyy-MM-dd, or null when it is empty.</summary>
        private string GetDramaDateText(object objValue)
        {
            // Null and DBNull both mean no date and give null, which AddDrama and UpdateDrama turn
            // into '' and then NULL, so an undated drama stays undated when saved again; any other
            // value is read as a DateTime and cut to its date part.
            return objValue == null || objValue == DBNull.Value ? null : Convert.ToDateTime(objValue).ToString("yyyy-MM-dd");
        }

        /// <summary>All drama channels with their logos, by name.</summary>
        public DataSet GetDramaChannelList(string strConn)
        {
            try
            {
                // Ordering by id after name keeps channels of the same name in a fixed order.
                // GetChannelList returns this same result.
                return GetDataSet(strConn,
                    "SELECT pkDramaChannelID, varChannelName, varChannelLogo FROM tblDramaChannel ORDER BY varChannelName, pkDramaChannelID");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Dramas of every channel: "AllTvDramasFirst" newest few, "AllTvDramasSecond" all newest first, "TopRated" the most episodes,
        /// "Search" names matching strValue, "Date" with null the release years (intYear), "Date" with a pattern the dramas of that year.
        /// </summary>
        public DataSet GetAllTopDramas(string strConn, string strType, string strValue)
        {
            try
            {
                // Every branch returns directly; a null strType also reaches default and throws,
                // and the catch passes the ArgumentException on unchanged.
                switch (strType)
                {
                    case "AllTvDramasFirst":
                        return GetDataSet(strConn, "SELECT " + strDramaColumns + strDramaFrom + strDramaNewestFirst + " LIMIT 6");
                    case "AllTvDramasSecond":
                        return GetDataSet(strConn, "SELECT " + strDramaColumns + strDramaFrom + strDramaNewestFirst);
                    case "TopRated":
                        // Sorts on the intEpisodes alias: a drama with 12 episodes comes before
                        // one with 5, and equal counts fall back to newest release date, then
                        // higher id.
                        return GetDataSet(strConn,
                            "SELECT " + strDramaColumns + strDramaFrom +
                            " ORDER BY intEpisodes DESC, d.dteReleaseDate DESC NULLS LAST, d.pkDramaID DESC LIMIT 6");
                    case "Search":
                        // strValue is the caller's ILIKE pattern, used as given, so matching
                        // ignores case and needs % around the text for a substring search.
                        return GetDataSet(strConn,
                            "SELECT " + strDramaColumns + strDramaFrom + " WHERE d.varDramaName ILIKE @p0" + strDramaNewestFirst, strValue);
                    case "Date":
                        // A null strValue switches "Date" from listing dramas to listing the
                        // distinct release years; EXTRACT does not return an integer type, so the
                        // ::int cast gives int years, and undated dramas are left out.
                        if (strValue == null)
                        {
                            return GetDataSet(strConn,
                                "SELECT DISTINCT EXTRACT(YEAR FROM dteReleaseDate)::int AS intYear FROM tblDrama " +
                                "WHERE dteReleaseDate IS NOT NULL ORDER BY intYear DESC");
                        }
                        // to_char renders the year as four-digit text compared with LIKE, so a
                        // pattern made of % plus a year plus % finds that year; an undated drama
                        // gives NULL and never matches.
                        return GetDataSet(strConn,
                            "SELECT " + strDramaColumns + strDramaFrom + " WHERE to_char(d.dteReleaseDate, 'YYYY') LIKE @p0" + strDramaNewestFirst,
                            strValue);
                    default:
                        throw new ArgumentException("Unknown drama list: " + strType, "strType");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// One channel's dramas ("Latest" newest few, "AllFirst" a longer short list, "AllSecond" all, newest first),
        /// or with "Episode" the episodes of drama intID, newest first.
        /// </summary>
        public DataSet GetDramaChannel(string strConn, string strType, int intID)
        {
            try
            {
                // intID is a channel id for the three list types but a drama id for "Episode"; the
                // two meanings share one parameter.
                switch (strType)
                {
                    case "Latest":
                        return GetDataSet(strConn,
                            "SELECT " + strDramaColumns + strDramaFrom + " WHERE d.fkDramaChannelID = @p0" + strDramaNewestFirst + " LIMIT 6", intID);
                    case "AllFirst":
                        return GetDataSet(strConn,
                            "SELECT " + strDramaColumns + strDramaFrom + " WHERE d.fkDramaChannelID = @p0" + strDramaNewestFirst + " LIMIT 12", intID);
                    case "AllSecond":
                        return GetDataSet(strConn,
                            "SELECT " + strDramaColumns + strDramaFrom + " WHERE d.fkDramaChannelID = @p0" + strDramaNewestFirst, intID);
                    case "Episode":
                        // Newest episode first; episodes that share a date come higher id first.
                        return GetDataSet(strConn,
                            "SELECT e.pkDramaEpisodeID, e.fkDramaID, d.varDramaName, d.varDramaImage, e.dteEpisodeDate, e.varEpisodeNumber, " +
                            "e.varEpisodeEmbedLink, e.varEpisodeMetaTitle FROM tblDramaEpisode e JOIN tblDrama d ON d.pkDramaID = e.fkDramaID " +
                            "WHERE e.fkDramaID = @p0 ORDER BY e.dteEpisodeDate DESC, e.pkDramaEpisodeID DESC", intID);
                    default:
                        throw new ArgumentException("Unknown drama list: " + strType, "strType");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>One drama with the name of its channel; an empty DramaInfo when there is none.</summary>
        public DramaInfo GetDramaData(string strConn, int intDramaID)
        {
            try
            {
                DramaInfo objInfo = new DramaInfo();
                // The DramaInfo is created before the query, so an unknown id returns it with its
                // default values rather than null.
                DataRow odr = GetDataRow(strConn, "SELECT " + strDramaColumns + strDramaFrom + " WHERE d.pkDramaID = @p0", intDramaID);
                if (odr != null)
                {
                    objInfo.DramaID = Convert.ToInt32(odr["pkDramaID"]);
                    objInfo.fkDramaChannelID = Convert.ToInt32(odr["fkDramaChannelID"]);
                    // DBNull.ToString() gives an empty string, so null text columns become empty
                    // strings; the two ids come from the primary key and the inner join, so they
                    // are present for any row returned.
                    objInfo.ChannelName = odr["varChannelName"].ToString();
                    objInfo.DramaName = odr["varDramaName"].ToString();
                    objInfo.DramaMetaTitle = odr["varDramaMetaTitle"].ToString();
                    objInfo.DramaMetaDescription = odr["varDramaMetaDescription"].ToString();
                    objInfo.DramaMetaKeyWord = odr["varDramaMetaKeyWord"].ToString();
                    objInfo.Description = odr["varDescription"].ToString();
                    objInfo.dteReleaseDate = GetDramaDateText(odr["dteReleaseDate"]);
                    objInfo.DramaImage = odr["varDramaImage"].ToString();
                }
                return objInfo;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Admin grid: every drama with its channel and each of its episodes (a drama without episodes has one row with no episode).</summary>
        public DataSet GetDramaDataList(string strConn)
        {
            try
            {
                // The LEFT JOIN to episodes gives a drama without episodes one row whose episode
                // columns, pkDramaEpisodeID included, are DBNull; those are the blank ids
                // DeleteSelectedDramaEpisodes skips. Rows are grouped by drama, highest id first,
                // with each drama's newest episodes first.
                return GetDataSet(strConn,
                    "SELECT c.pkDramaChannelID, c.varChannelName, c.varChannelLogo, d.pkDramaID, d.varDramaName, d.dteReleaseDate, d.varDramaImage, " +
                    "e.pkDramaEpisodeID, e.dteEpisodeDate, e.varEpisodeNumber, e.varEpisodeEmbedLink, e.varEpisodeMetaTitle " +
                    "FROM tblDrama d JOIN tblDramaChannel c ON c.pkDramaChannelID = d.fkDramaChannelID " +
                    "LEFT JOIN tblDramaEpisode e ON e.fkDramaID = d.pkDramaID " +
                    "ORDER BY d.pkDramaID DESC, e.dteEpisodeDate DESC, e.pkDramaEpisodeID DESC");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Channels for the admin drop-down lists (pkDramaChannelID, varChannelName).</summary>
        public DataSet GetChannelList(string strConn)
        {
            try
            {
                // Delegates to GetDramaChannelList, so the rows also carry varChannelLogo.
                return GetDramaChannelList(strConn);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Dramas for the admin drop-down lists (pkDramaID, varDramaName).</summary>
        public DataSet GetDramaList(string strConn)
        {
            try
            {
                // Besides id and name, each row carries fkDramaChannelID; name then id gives a
                // fixed order.
                return GetDataSet(strConn,
                    "SELECT pkDramaID, varDramaName, fkDramaChannelID FROM tblDrama ORDER BY varDramaName, pkDramaID");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Adds a channel and returns its new id.</summary>
        public int AddDramaChannel(string strConn, DramaChannelInfo objInfo)
        {
            try
            {
                // A null logo is stored as an empty string; RETURNING hands back the new key.
                return Convert.ToInt32(ExecuteScalar(strConn,
                    "INSERT INTO tblDramaChannel (varChannelName, varChannelLogo) VALUES (@p0, @p1) RETURNING pkDramaChannelID",
                    objInfo.ChannelName, objInfo.ChannelLogo ?? string.Empty));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Saves a channel's name and logo.</summary>
        public void UpdateDramaChannel(string strConn, DramaChannelInfo objInfo)
        {
            try
            {
                // Here the channel id is the last value, @p2, after the name and logo.
                ExecuteScalar(strConn,
                    "UPDATE tblDramaChannel SET varChannelName = @p0, varChannelLogo = @p1 WHERE pkDramaChannelID = @p2",
                    objInfo.ChannelName, objInfo.ChannelLogo ?? string.Empty, objInfo.DramaChannelID);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Adds a drama and returns its new id.</summary>
        public int AddDrama(string strConn, DramaInfo objInfo)
        {
            try
            {
                // A null release date becomes '' through ??, the inner NULLIF turns '' into NULL
                // and the outer NULLIF turns its literal text into NULL, so either case stores no
                // date after the ::date cast; any other text must be a date PostgreSQL can read.
                // Null optional text fields are stored as empty strings.
                return Convert.ToInt32(ExecuteScalar(strConn,
                    "INSERT INTO tblDrama (fkDramaChannelID, varDramaName, varDramaMetaTitle, varDramaMetaDescription, varDramaMetaKeyWord, " +
                    "varDescription, dteReleaseDate, varDramaImage) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, NULLIF(NULLIF(@p6, ''), '0001-01-01')::date, @p7) " +
                    "RETURNING pkDramaID",
                    objInfo.fkDramaChannelID, objInfo.DramaName, objInfo.DramaMetaTitle ?? string.Empty, objInfo.DramaMetaDescription ?? string.Empty,
                    objInfo.DramaMetaKeyWord ?? string.Empty, objInfo.Description ?? string.Empty, objInfo.dteReleaseDate ?? string.Empty,
                    objInfo.DramaImage ?? string.Empty));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Saves a drama.</summary>
        public void UpdateDrama(string strConn, DramaInfo objInfo)
        {
            try
            {
                // Same date and empty-string rules as AddDrama; the drama id is the ninth value,
                // @p8, used by the WHERE.
                ExecuteScalar(strConn,
                    "UPDATE tblDrama SET fkDramaChannelID = @p0, varDramaName = @p1, varDramaMetaTitle = @p2, varDramaMetaDescription = @p3, " +
                    "varDramaMetaKeyWord = @p4, varDescription = @p5, dteReleaseDate = NULLIF(NULLIF(@p6, ''), '0001-01-01')::date, varDramaImage = @p7 " +
                    "WHERE pkDramaID = @p8",
                    objInfo.fkDramaChannelID, objInfo.DramaName, objInfo.DramaMetaTitle ?? string.Empty, objInfo.DramaMetaDescription ?? string.Empty,
                    objInfo.DramaMetaKeyWord ?? string.Empty, objInfo.Description ?? string.Empty, objInfo.dteReleaseDate ?? string.Empty,
                    objInfo.DramaImage ?? string.Empty, objInfo.DramaID);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Adds an episode to a drama and returns its new id.</summary>
        public int AddDramaEpisode(string strConn, DramaEpisodeInfo objInfo)
        {
            try
            {
                // The episode date is cast straight to date, so dteEpisodeDate must be date text
                // PostgreSQL accepts; only the meta title is defaulted to an empty string.
                return Convert.ToInt32(ExecuteScalar(strConn,
                    "INSERT INTO tblDramaEpisode (fkDramaID, dteEpisodeDate, varEpisodeNumber, varEpisodeEmbedLink, varEpisodeMetaTitle) " +
                    "VALUES (@p0, @p1::date, @p2, @p3, @p4) RETURNING pkDramaEpisodeID",
                    objInfo.fkDramaID, objInfo.dteEpisodeDate, objInfo.EpisodeNumber, objInfo.EpisodeEmbedLink,
                    objInfo.EpisodeMetaTitle ?? string.Empty));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Saves an episode.</summary>
        public void UpdateDramaEpisode(string strConn, DramaEpisodeInfo objInfo)
        {
            try
            {
                // The episode id is last, @p5; fkDramaID is written too, so an episode can be
                // moved to another drama.
                ExecuteScalar(strConn,
                    "UPDATE tblDramaEpisode SET fkDramaID = @p0, dteEpisodeDate = @p1::date, varEpisodeNumber = @p2, varEpisodeEmbedLink = @p3, " +
                    "varEpisodeMetaTitle = @p4 WHERE pkDramaEpisodeID = @p5",
                    objInfo.fkDramaID, objInfo.dteEpisodeDate, objInfo.EpisodeNumber, objInfo.EpisodeEmbedLink,
                    objInfo.EpisodeMetaTitle ?? string.Empty, objInfo.DramaEpisodeID);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>One episode with the name of its drama; an empty DramaEpisodeInfo when there is none.</summary>
        public DramaEpisodeInfo GetDramaEpisodeData(string strConn, int intDramaEpisodeID)
        {
            try
            {
                DramaEpisodeInfo objInfo = new DramaEpisodeInfo();
                // The join to tblDrama adds the drama name and the drama's fkDramaChannelID, so
                // the result also carries the channel of the episode's drama.
                DataRow odr = GetDataRow(strConn,
                    "SELECT e.pkDramaEpisodeID, e.fkDramaID, d.fkDramaChannelID, d.varDramaName, e.dteEpisodeDate, e.varEpisodeNumber, " +
                    "e.varEpisodeEmbedLink, e.varEpisodeMetaTitle FROM tblDramaEpisode e JOIN tblDrama d ON d.pkDramaID = e.fkDramaID " +
                    "WHERE e.pkDramaEpisodeID = @p0", intDramaEpisodeID);
                if (odr != null)
                {
                    objInfo.DramaEpisodeID = Convert.ToInt32(odr["pkDramaEpisodeID"]);
                    objInfo.fkDramaID = Convert.ToInt32(odr["fkDramaID"]);
                    objInfo.fkDramaChannelID = Convert.ToInt32(odr["fkDramaChannelID"]);
                    objInfo.DramaName = odr["varDramaName"].ToString();
                    // A stored date comes back as yyyy-MM-dd text, the form AddDramaEpisode and
                    // UpdateDramaEpisode cast back to a date.
                    objInfo.dteEpisodeDate = GetDramaDateText(odr["dteEpisodeDate"]);
                    objInfo.EpisodeNumber = odr["varEpisodeNumber"].ToString();
                    objInfo.EpisodeEmbedLink = odr["varEpisodeEmbedLink"].ToString();
                    objInfo.EpisodeMetaTitle = odr["varEpisodeMetaTitle"].ToString();
                }
                return objInfo;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Deletes the episodes whose ids arrive as "3, 7" (blank entries, from grid rows without an episode, are skipped); returns how many went.</summary>
        public int DeleteSelectedDramaEpisodes(string strConn, string strDramaEpisodeIDs)
        {
            try
            {
                // Splitting "3,,7" gives "3", "" and "7"; entries that are empty or only
                // whitespace are dropped and the rest rejoined as "3,7". A null argument is
                // treated as empty text, and kept entries keep any spaces of their own.
                string strIDs = string.Join(",", (strDramaEpisodeIDs ?? string.Empty).Split(',').Where(strID => strID.Trim().Length > 0));
                // With nothing left to delete, 0 is returned without a database call.
                if (strIDs.Length == 0)
                {
                    return 0;
                }
                // The CTE emits one row per deleted episode and COUNT(*) totals them, so ids with
                // no matching episode, or given twice, add nothing extra.
                return Convert.ToInt32(ExecuteScalar(strConn,
                    "WITH deleted AS (DELETE FROM tblDramaEpisode WHERE pkDramaEpisodeID = ANY(@p0) RETURNING 1) SELECT COUNT(*) FROM deleted",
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
