/*
 * Reads and writes two game tables, tblGame and tblOnlineGame, through GetDataSet, GetDataRow and
 * ExecuteScalar, binding values in argument order to @p0 and onward. Each table has a column-list
 * constant reused by its list, search and single-row readers; list types are chosen by string, and
 * an unknown type gets the full newest-first list, which the admin list methods ask for with
 * "AllGame". The single-row readers fill GameInfo or OnlineGameInfo only when a row exists, view
 * counters are raised with UPDATE ... RETURNING, and deletes take a comma-separated id string. The
 * tables spell their view column differently, and online game year searches use dtAddedDate.
 */
using System;
using System.Data;
using FreePlaySystem.Data;

namespace FreePlaySystem
{
    public partial class Controller
    {
        #region Games

        /// <summary>
        /// Follows "SELECT " in every tblGame reader; GetGameData adds strReleaseDate to it, so a
        /// column renamed here must also be renamed in GetGameData's field reads.
        /// </summary>
        private const string strGameColumns =
            "pkGameID, varTitle, varMetaTitle, varMetaDescription, varMetaKeyword, dtReleaseDate, varSystemRequirements, " +
            "varOverview, varFeatures, varDownloadLink, varTrailerLink, varImage1, varImage2, varImage3, varImage4, " +
            "intViewCounter, intDownloadCounter, dtAddedDate";

        /// <summary>
        /// The view column here is intViewsCounter, unlike tblGame's intViewCounter; the queries
        /// and readers of each table must use its own spelling.
        /// </summary>
        private const string strOnlineGameColumns =
            "pkGameID, varTitle, varMetaTitle, varMetaDescription, varDescription, varGameCode, varJsLibrary, " +
            "varPosterImage, intViewsCounter, dtAddedDate";

        /// <summary>Games for Game.aspx: Latest / Popular / AllGamePreview (short lists) or AllGame (all, newest first).</summary>
        public DataSet GetGamePreviewList(string strConn, string strType)
        {
            try
            {
                string strSql;
                // Any strType other than the three named ones, including null and the "AllGame"
                // passed by GetGameList, falls to default and returns every game.
                switch (strType)
                {
                    case "Latest":
                        strSql = "SELECT " + strGameColumns + " FROM tblGame ORDER BY pkGameID DESC LIMIT 6";
                        break;
                    case "Popular":
                        // Equal view counts are ordered newest id first.
                        strSql = "SELECT " + strGameColumns + " FROM tblGame ORDER BY intViewCounter DESC, pkGameID DESC LIMIT 6";
                        break;
                    case "AllGamePreview":
                        strSql = "SELECT " + strGameColumns + " FROM tblGame ORDER BY pkGameID DESC LIMIT 12";
                        break;
                    default:
                        strSql = "SELECT " + strGameColumns + " FROM tblGame ORDER BY pkGameID DESC";
                        break;
                }
                return GetDataSet(strConn, strSql);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Game search: ("Date", null) release years (intYear); ("Date", "%2015%") games of that year; otherwise titles matching the pattern.</summary>
        public DataSet GetGameSearchResult(string strConn, string strSearch, string strType)
        {
            try
            {
                // The null check comes first: ("Date", null) lists the distinct release years, and
                // only a non-null strSearch reaches the per-year query. A game with no release
                // date adds a row whose intYear is DBNull.
                if (strType == "Date" && strSearch == null)
                {
                    return GetDataSet(strConn,
                        "SELECT DISTINCT EXTRACT(YEAR FROM dtReleaseDate)::int AS intYear FROM tblGame ORDER BY intYear DESC");
                }
                if (strType == "Date")
                {
                    // The year, as four-digit text from to_char, is matched against strSearch with
                    // ILIKE; results run from the latest release date, then higher id.
                    return GetDataSet(strConn,
                        "SELECT " + strGameColumns + " FROM tblGame WHERE to_char(dtReleaseDate, 'YYYY') ILIKE @p0 " +
                        "ORDER BY dtReleaseDate DESC, pkGameID DESC", strSearch);
                }
                // Every other strType, null included, searches titles case-insensitively with the
                // caller's pattern used as given.
                return GetDataSet(strConn,
                    "SELECT " + strGameColumns + " FROM tblGame WHERE varTitle ILIKE @p0 ORDER BY pkGameID DESC", strSearch);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Home page game strip: Latest (newest few) or Popular (most viewed few).</summary>
        public DataSet GetDefaultPageGamePreview(string strConn, string strType)
        {
            try
            {
                // The ORDER BY text is one of these two literals, concatenated into the SQL; any
                // strType but "Popular", null included, gives the newest games.
                string strOrder = strType == "Popular" ? "intViewCounter DESC, pkGameID DESC" : "pkGameID DESC";
                // Eight rows, more than the six of GetGamePreviewList's short lists.
                return GetDataSet(strConn, "SELECT " + strGameColumns + " FROM tblGame ORDER BY " + strOrder + " LIMIT 8");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Master-page game slider: the newest games.</summary>
        public DataSet GetSliderPreview(string strConn, string strType)
        {
            try
            {
                // Returns the ten games with the highest pkGameID.
                return GetDataSet(strConn, "SELECT " + strGameColumns + " FROM tblGame ORDER BY pkGameID DESC LIMIT 10");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>One game; an empty GameInfo when the id matches none.</summary>
        public GameInfo GetGameData(string strConn, int intGameID)
        {
            try
            {
                GameInfo objInfo = new GameInfo();
                // strReleaseDate gives the release date as yyyy-MM-dd text, so ReleaseDate holds
                // only the date part, which AddGame and UpdateGame cast back with ::date; a NULL
                // date becomes an empty string through Convert.ToString.
                DataRow drGame = GetDataRow(strConn,
                    "SELECT " + strGameColumns + ", to_char(dtReleaseDate, 'YYYY-MM-DD') AS strReleaseDate FROM tblGame WHERE pkGameID = @p0",
                    intGameID);
                // Without a row the GameInfo keeps its defaults, so callers get an object rather
                // than null.
                if (drGame != null)
                {
                    objInfo.GameID = Convert.ToInt32(drGame["pkGameID"]);
                    objInfo.Title = Convert.ToString(drGame["varTitle"]);
                    objInfo.MetaTitle = Convert.ToString(drGame["varMetaTitle"]);
                    objInfo.MetaDescription = Convert.ToString(drGame["varMetaDescription"]);
                    objInfo.MetaKeyword = Convert.ToString(drGame["varMetaKeyword"]);
                    objInfo.ReleaseDate = Convert.ToString(drGame["strReleaseDate"]);
                    objInfo.SystemRequirements = Convert.ToString(drGame["varSystemRequirements"]);
                    objInfo.Overview = Convert.ToString(drGame["varOverview"]);
                    objInfo.Features = Convert.ToString(drGame["varFeatures"]);
                    objInfo.DownloadLink = Convert.ToString(drGame["varDownloadLink"]);
                    objInfo.TrailerLink = Convert.ToString(drGame["varTrailerLink"]);
                    objInfo.Image1 = Convert.ToString(drGame["varImage1"]);
                    objInfo.Image2 = Convert.ToString(drGame["varImage2"]);
                    objInfo.Image3 = Convert.ToString(drGame["varImage3"]);
                    objInfo.Image4 = Convert.ToString(drGame["varImage4"]);
                    objInfo.ViewCounter = Convert.ToInt32(drGame["intViewCounter"]);
                    objInfo.DownloadCounter = Convert.ToInt32(drGame["intDownloadCounter"]);
                }
                return objInfo;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Adds one view to a game and returns its new view count (0 when the id matches none).</summary>
        public int UpdateGameViewCounter(string strConn, int intGameID)
        {
            try
            {
                // One statement raises and returns the count, so the value is the one this call
                // wrote even when other requests update the same row.
                object objCount = ExecuteScalar(strConn,
                    "UPDATE tblGame SET intViewCounter = intViewCounter + 1 WHERE pkGameID = @p0 RETURNING intViewCounter", intGameID);
                // Null and DBNull both map to 0, covering an id that matches no row.
                return objCount == null || objCount == DBNull.Value ? 0 : Convert.ToInt32(objCount);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Admin grid of games, newest first (key pkGameID).</summary>
        public DataSet GetGameList(string strConn)
        {
            try
            {
                // "AllGame" falls to GetGamePreviewList's default branch, so the admin grid has
                // the same columns and order as the full public list.
                return GetGamePreviewList(strConn, "AllGame");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Stores a new game and returns its pkGameID.</summary>
        public int AddGame(string strConn, GameInfo objInfo)
        {
            try
            {
                // Fourteen values bind to @p0 through @p13 in the column order above; ReleaseDate
                // must be date text PostgreSQL accepts for ::date, and a null trailer link or
                // image is stored as an empty string. The counters and dtAddedDate are not part of
                // the INSERT.
                object objID = ExecuteScalar(strConn,
                    "INSERT INTO tblGame (varTitle, varMetaTitle, varMetaDescription, varMetaKeyword, dtReleaseDate, varSystemRequirements, " +
                    "varOverview, varFeatures, varDownloadLink, varTrailerLink, varImage1, varImage2, varImage3, varImage4) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p4::date, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13) RETURNING pkGameID",
                    objInfo.Title, objInfo.MetaTitle, objInfo.MetaDescription, objInfo.MetaKeyword, objInfo.ReleaseDate,
                    objInfo.SystemRequirements, objInfo.Overview, objInfo.Features, objInfo.DownloadLink, objInfo.TrailerLink ?? string.Empty,
                    objInfo.Image1 ?? string.Empty, objInfo.Image2 ?? string.Empty, objInfo.Image3 ?? string.Empty, objInfo.Image4 ?? string.Empty);
                // RETURNING pkGameID makes the scalar the new key.
                return Convert.ToInt32(objID);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Saves the edited fields of game objInfo.GameID.</summary>
        public void UpdateGame(string strConn, GameInfo objInfo)
        {
            try
            {
                // GameID is bound first as @p0 for the WHERE, and the fourteen fields follow as
                // @p1 to @p14; the counters and dtAddedDate are left unchanged.
                ExecuteScalar(strConn,
                    "UPDATE tblGame SET varTitle = @p1, varMetaTitle = @p2, varMetaDescription = @p3, varMetaKeyword = @p4, " +
                    "dtReleaseDate = @p5::date, varSystemRequirements = @p6, varOverview = @p7, varFeatures = @p8, varDownloadLink = @p9, " +
                    "varTrailerLink = @p10, varImage1 = @p11, varImage2 = @p12, varImage3 = @p13, varImage4 = @p14 WHERE pkGameID = @p0",
                    objInfo.GameID, objInfo.Title, objInfo.MetaTitle, objInfo.MetaDescription, objInfo.MetaKeyword, objInfo.ReleaseDate,
                    objInfo.SystemRequirements, objInfo.Overview, objInfo.Features, objInfo.DownloadLink, objInfo.TrailerLink ?? string.Empty,
                    objInfo.Image1 ?? string.Empty, objInfo.Image2 ?? string.Empty, objInfo.Image3 ?? string.Empty, objInfo.Image4 ?? string.Empty);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Deletes the games whose ids arrive as "3, 7"; returns how many were deleted.</summary>
        public int DeleteSelectedGames(string strConn, string strGameIDs)
        {
            try
            {
                // GetIDs supplies the id list compared with ANY; the CTE yields one row per
                // deleted game and count(*) totals them, so an id that matches nothing or is
                // listed twice adds nothing extra.
                object objCount = ExecuteScalar(strConn,
                    "WITH deleted AS (DELETE FROM tblGame WHERE pkGameID = ANY(@p0) RETURNING 1) SELECT count(*) FROM deleted",
                    GetIDs(strGameIDs));
                return Convert.ToInt32(objCount);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Online games for OnlineGame.aspx: Latest / Popular / AllGamePreview (short lists) or AllGame (all, newest first).</summary>
        public DataSet GetOnlineGamePreviewList(string strConn, string strType)
        {
            try
            {
                string strSql;
                // Same choice of lists as GetGamePreviewList, against tblOnlineGame; an
                // unrecognised or null strType returns all online games.
                switch (strType)
                {
                    case "Latest":
                        strSql = "SELECT " + strOnlineGameColumns + " FROM tblOnlineGame ORDER BY pkGameID DESC LIMIT 6";
                        break;
                    case "Popular":
                        strSql = "SELECT " + strOnlineGameColumns + " FROM tblOnlineGame ORDER BY intViewsCounter DESC, pkGameID DESC LIMIT 6";
                        break;
                    case "AllGamePreview":
                        strSql = "SELECT " + strOnlineGameColumns + " FROM tblOnlineGame ORDER BY pkGameID DESC LIMIT 12";
                        break;
                    default:
                        strSql = "SELECT " + strOnlineGameColumns + " FROM tblOnlineGame ORDER BY pkGameID DESC";
                        break;
                }
                return GetDataSet(strConn, strSql);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Online game search: ("Date", null) years added (intYear); ("Date", "%2015%") games added that year; otherwise titles matching the pattern.</summary>
        public DataSet GetOnlineGameSearchResult(string strConn, string strSearch, string strType)
        {
            try
            {
                // As in GetGameSearchResult the null check comes first, but the years and the
                // per-year match use dtAddedDate rather than a release date.
                if (strType == "Date" && strSearch == null)
                {
                    return GetDataSet(strConn,
                        "SELECT DISTINCT EXTRACT(YEAR FROM dtAddedDate)::int AS intYear FROM tblOnlineGame ORDER BY intYear DESC");
                }
                if (strType == "Date")
                {
                    // Games of one year run newest id first.
                    return GetDataSet(strConn,
                        "SELECT " + strOnlineGameColumns + " FROM tblOnlineGame WHERE to_char(dtAddedDate, 'YYYY') ILIKE @p0 " +
                        "ORDER BY pkGameID DESC", strSearch);
                }
                return GetDataSet(strConn,
                    "SELECT " + strOnlineGameColumns + " FROM tblOnlineGame WHERE varTitle ILIKE @p0 ORDER BY pkGameID DESC", strSearch);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>One online game; an empty OnlineGameInfo when the id matches none.</summary>
        public OnlineGameInfo GetOnlineGameData(string strConn, int intGameID)
        {
            try
            {
                OnlineGameInfo objInfo = new OnlineGameInfo();
                DataRow drGame = GetDataRow(strConn,
                    "SELECT " + strOnlineGameColumns + " FROM tblOnlineGame WHERE pkGameID = @p0", intGameID);
                // Without a row the OnlineGameInfo keeps its defaults, so callers get an object
                // rather than null.
                if (drGame != null)
                {
                    objInfo.OnlineGameID = Convert.ToInt32(drGame["pkGameID"]);
                    objInfo.OnlineGameTitle = Convert.ToString(drGame["varTitle"]);
                    objInfo.OnlineGameMetaTitle = Convert.ToString(drGame["varMetaTitle"]);
                    objInfo.OnlineGameMetaDescription = Convert.ToString(drGame["varMetaDescription"]);
                    objInfo.OnlineGameDescription = Convert.ToString(drGame["varDescription"]);
                    objInfo.OnlineGameCode = Convert.ToString(drGame["varGameCode"]);
                    objInfo.OnlineGameJsLibarary = Convert.ToString(drGame["varJsLibrary"]);
                    objInfo.OnlineGamePosterImage = Convert.ToString(drGame["varPosterImage"]);
                    objInfo.OnlineGameViewsCounter = Convert.ToInt32(drGame["intViewsCounter"]);
                }
                return objInfo;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Adds one view to an online game and returns its new view count (0 when the id matches none).</summary>
        public int UpdateOnlineGameViewCounter(string strConn, int intGameID)
        {
            try
            {
                // Raises intViewsCounter, this table's spelling, and returns the new value in the
                // same statement.
                object objCount = ExecuteScalar(strConn,
                    "UPDATE tblOnlineGame SET intViewsCounter = intViewsCounter + 1 WHERE pkGameID = @p0 RETURNING intViewsCounter", intGameID);
                // Null or DBNull, as for an id that matches no row, gives 0.
                return objCount == null || objCount == DBNull.Value ? 0 : Convert.ToInt32(objCount);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Admin grid of online games, newest first (key pkGameID).</summary>
        public DataSet GetOnlineGameList(string strConn)
        {
            try
            {
                // "AllGame" reaches the default branch, giving every online game newest first.
                return GetOnlineGamePreviewList(strConn, "AllGame");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Stores a new online game (added today) and returns its pkGameID.</summary>
        public int AddOnlineGame(string strConn, OnlineGameInfo objInfo)
        {
            try
            {
                // Seven values map to @p0 through @p6; a null poster image is stored as an empty
                // string, while the view counter and dtAddedDate are not supplied here.
                object objID = ExecuteScalar(strConn,
                    "INSERT INTO tblOnlineGame (varTitle, varMetaTitle, varMetaDescription, varDescription, varGameCode, varJsLibrary, varPosterImage) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6) RETURNING pkGameID",
                    objInfo.OnlineGameTitle, objInfo.OnlineGameMetaTitle, objInfo.OnlineGameMetaDescription, objInfo.OnlineGameDescription,
                    objInfo.OnlineGameCode, objInfo.OnlineGameJsLibarary, objInfo.OnlineGamePosterImage ?? string.Empty);
                return Convert.ToInt32(objID);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Saves the edited fields of online game objInfo.OnlineGameID.</summary>
        public void UpdateOnlineGame(string strConn, OnlineGameInfo objInfo)
        {
            try
            {
                // OnlineGameID is @p0 for the WHERE and the seven fields are @p1 to @p7, so the
                // argument order must stay in step with the placeholders.
                ExecuteScalar(strConn,
                    "UPDATE tblOnlineGame SET varTitle = @p1, varMetaTitle = @p2, varMetaDescription = @p3, varDescription = @p4, " +
                    "varGameCode = @p5, varJsLibrary = @p6, varPosterImage = @p7 WHERE pkGameID = @p0",
                    objInfo.OnlineGameID, objInfo.OnlineGameTitle, objInfo.OnlineGameMetaTitle, objInfo.OnlineGameMetaDescription,
                    objInfo.OnlineGameDescription, objInfo.OnlineGameCode, objInfo.OnlineGameJsLibarary, objInfo.OnlineGamePosterImage ?? string.Empty);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Deletes the online games whose ids arrive as "3, 7"; returns how many were deleted.</summary>
        public int DeleteSelectedOnlineGame(string strConn, string strGameIDs)
        {
            try
            {
                // Same CTE count as DeleteSelectedGames, against tblOnlineGame; ids with no match
                // add nothing to the total.
                object objCount = ExecuteScalar(strConn,
                    "WITH deleted AS (DELETE FROM tblOnlineGame WHERE pkGameID = ANY(@p0) RETURNING 1) SELECT count(*) FROM deleted",
                    GetIDs(strGameIDs));
                return Convert.ToInt32(objCount);
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion
    }
}
