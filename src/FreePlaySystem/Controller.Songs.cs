/*
 * Reads and writes song albums (tblAlbum) and their songs (tblSong) for the song pages and the
 * admin forms. It builds on Controller's GetDataSet, GetDataRow, ExecuteScalar and GetIDs helpers,
 * which bind the arguments as @p0, @p1, … in the order they are given. Each method returns a
 * DataSet, a filled info object or a new id. Album lists share one column list and one
 * newest-first order. Songs are tied to an album by its name when they are added or moved, so
 * album names act as the key between the two tables in the song forms.
 */
using System;
using System.Data;
using System.Linq;
using FreePlaySystem.Data;

namespace FreePlaySystem
{
    public partial class Controller
    {
        #region Songs

        /// <summary>
        /// Column list shared by every full album query. GetSongsData reads these columns by name,
        /// so dropping one here breaks it. Their order only sets the order of the DataSet's
        /// columns.
        /// </summary>
        private const string strAlbumColumns =
            "pkAlbumID, varAlbumName, varSongsTitle, varSongsCategory, varMetaTitle, varMetaDescription, varMetaKeyword, " +
            "varMusicDirector, varLyricist, varSinger, varPosterImage, dteReleaseDate";

        /// <summary>Album lists of Songs.aspx and the home page: "Latest" newest few; "Hindi"/"Pakistani"/"English"/"Others" the category's newest few; "Search" all of the category; "Category" categories; "Date" years; "Textbox" name matches.</summary>
        public DataSet GetAllSongsType(string strConn, string strSearch, string strType)
        {
            try
            {
                DataSet ods;
                // strType only chooses the query. strSearch is bound as @p0 in the category,
                // Search and Textbox cases and is ignored by Latest, Category and Date.
                switch (strType)
                {
                    case "Latest":
                        // The pkAlbumID tiebreak keeps albums released on the same day in a fixed
                        // order, newest id first, so LIMIT 6 picks the same six albums on each
                        // call.
                        ods = GetDataSet(strConn,
                            "SELECT " + strAlbumColumns + " FROM tblAlbum ORDER BY dteReleaseDate DESC, pkAlbumID DESC LIMIT 6");
                        break;
                    case "Hindi":
                    case "Pakistani":
                    case "English":
                    case "Others":
                        // The category comes from strSearch, not from the case label, so all four
                        // labels run the same query. lower() on both sides makes the match ignore
                        // case: "hindi" finds albums stored as "Hindi".
                        ods = GetDataSet(strConn,
                            "SELECT " + strAlbumColumns + " FROM tblAlbum WHERE lower(varSongsCategory) = lower(@p0) " +
                            "ORDER BY dteReleaseDate DESC, pkAlbumID DESC LIMIT 6",
                            strSearch);
                        break;
                    case "Search":
                        // Same filter as the category cases but without LIMIT, so every album of
                        // the category is returned.
                        ods = GetDataSet(strConn,
                            "SELECT " + strAlbumColumns + " FROM tblAlbum WHERE lower(varSongsCategory) = lower(@p0) " +
                            "ORDER BY dteReleaseDate DESC, pkAlbumID DESC",
                            strSearch);
                        break;
                    case "Category":
                        // COUNT(*) is bigint in PostgreSQL; the ::int cast makes intAlbumCount an
                        // Int32 column. Categories that differ only by case form separate groups
                        // here.
                        ods = GetDataSet(strConn,
                            "SELECT varSongsCategory, COUNT(*)::int AS intAlbumCount FROM tblAlbum " +
                            "GROUP BY varSongsCategory ORDER BY varSongsCategory");
                        break;
                    case "Date":
                        // EXTRACT does not return an integer type, so the cast yields an int
                        // column such as 2019. DISTINCT leaves one row per year, latest first.
                        ods = GetDataSet(strConn,
                            "SELECT DISTINCT EXTRACT(YEAR FROM dteReleaseDate)::int AS intYear FROM tblAlbum ORDER BY intYear DESC");
                        break;
                    case "Textbox":
                        // ILIKE ignores case, but no wildcards are added here, so the caller must
                        // supply them. For example, "%love%" matches "Love Songs", while a bare
                        // "love" matches only a name equal to it, ignoring case.
                        ods = GetDataSet(strConn,
                            "SELECT " + strAlbumColumns + " FROM tblAlbum WHERE varAlbumName ILIKE @p0 OR varSongsTitle ILIKE @p0 " +
                            "ORDER BY dteReleaseDate DESC, pkAlbumID DESC",
                            strSearch);
                        break;
                    default:
                        // An unknown strType still runs a query, which returns the usual album
                        // columns but no rows. A bound grid then gets an empty table instead of an
                        // exception.
                        ods = GetDataSet(strConn, "SELECT " + strAlbumColumns + " FROM tblAlbum WHERE false");
                        break;
                }
                return ods;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Albums of Songs.aspx?Category= ("Category", the category) or ?Date= ("Date", the year as a %yyyy% pattern), newest first.</summary>
        public DataSet GetAllSongsTypeSearch(string strConn, string strSearch, string strSearchType, string strType)
        {
            try
            {
                DataSet ods;
                switch (strSearchType)
                {
                    case "Category":
                        ods = GetDataSet(strConn,
                            "SELECT " + strAlbumColumns + " FROM tblAlbum WHERE lower(varSongsCategory) = lower(@p0) " +
                            "ORDER BY dteReleaseDate DESC, pkAlbumID DESC",
                            strSearch);
                        break;
                    case "Date":
                        // to_char renders the year as four-digit text, so "%2019%" matches albums
                        // released in 2019. A bare "2019" also works, because LIKE without
                        // wildcards is an exact match.
                        ods = GetDataSet(strConn,
                            "SELECT " + strAlbumColumns + " FROM tblAlbum WHERE to_char(dteReleaseDate, 'YYYY') LIKE @p0 " +
                            "ORDER BY dteReleaseDate DESC, pkAlbumID DESC",
                            strSearch);
                        break;
                    default:
                        // As in GetAllSongsType, an unknown search type yields an empty table that
                        // still has the album columns.
                        ods = GetDataSet(strConn, "SELECT " + strAlbumColumns + " FROM tblAlbum WHERE false");
                        break;
                }
                return ods;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>One album; its dteReleaseDate comes as yyyy-MM-dd (null when the album is not found).</summary>
        public SongsInfo GetSongsData(string strConn, int intAlbumID)
        {
            try
            {
                // This object is returned even when no row is found. SongsID then stays 0, the
                // strings stay empty and dteReleaseDate stays null, and callers can use that to
                // tell the album is missing.
                SongsInfo objInfo = new SongsInfo();
                DataRow objRow = GetDataRow(strConn,
                    "SELECT " + strAlbumColumns + " FROM tblAlbum WHERE pkAlbumID = @p0",
                    intAlbumID);
                if (objRow != null)
                {
                    objInfo.SongsID = Convert.ToInt32(objRow["pkAlbumID"]);
                    // ToString on a DBNull value gives an empty string, so null text columns
                    // become "".
                    objInfo.AblumName = objRow["varAlbumName"].ToString();
                    objInfo.SongsTittle = objRow["varSongsTitle"].ToString();
                    objInfo.SongsCategory = objRow["varSongsCategory"].ToString();
                    objInfo.SongsMetaTittle = objRow["varMetaTitle"].ToString();
                    objInfo.SongsDescription = objRow["varMetaDescription"].ToString();
                    objInfo.SongsMetaKeyWord = objRow["varMetaKeyword"].ToString();
                    objInfo.SongsMusicDirector = objRow["varMusicDirector"].ToString();
                    objInfo.SongsLyricist = objRow["varLyricist"].ToString();
                    objInfo.SongsSinger = objRow["varSinger"].ToString();
                    objInfo.SongsPosterImage = objRow["varPosterImage"].ToString();
                    // The date is turned into text: a release on 5 March 2019 becomes
                    // "2019-03-05", the form that AddSongs and UpdateSongs cast back with ::date.
                    objInfo.dteReleaseDate = Convert.ToDateTime(objRow["dteReleaseDate"]).ToString("yyyy-MM-dd");
                }
                return objInfo;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>The songs of one album, with their play links, in the order they were added.</summary>
        public DataSet GetSongsPostList(string strConn, int intAlbumID)
        {
            try
            {
                // Inner join, so only songs whose album exists come back, each row carrying the
                // album name. Ordering by pkSID lists them by ascending id.
                DataSet ods = GetDataSet(strConn,
                    "SELECT s.pkSID, s.fkAlbumID, s.varSongName, s.varPlayLink120, s.varPlayLink320, a.varAlbumName " +
                    "FROM tblSong s JOIN tblAlbum a ON a.pkAlbumID = s.fkAlbumID WHERE s.fkAlbumID = @p0 ORDER BY s.pkSID",
                    intAlbumID);
                return ods;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Admin grid: every album with each of its songs (an album without songs has one row with empty song columns), newest album first.</summary>
        public DataSet GetSongsList(string strConn)
        {
            try
            {
                // The LEFT JOIN keeps an album without songs as one row whose song columns are
                // DBNull; those empty pkSID values are why DeleteSelectedSongs skips blank ids.
                // Songs of one album stay together in id order, under the newest album first.
                DataSet ods = GetDataSet(strConn,
                    "SELECT a.pkAlbumID, s.pkSID, a.varAlbumName, a.varSongsTitle, a.varSongsCategory, a.varSinger, a.dteReleaseDate, " +
                    "a.varPosterImage, s.varSongName, s.varPlayLink120, s.varPlayLink320 " +
                    "FROM tblAlbum a LEFT JOIN tblSong s ON s.fkAlbumID = a.pkAlbumID ORDER BY a.pkAlbumID DESC, s.pkSID");
                return ods;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Album names for the admin song form, by name.</summary>
        public DataSet GetAlbumList(string strConn)
        {
            try
            {
                DataSet ods = GetDataSet(strConn, "SELECT pkAlbumID, varAlbumName FROM tblAlbum ORDER BY varAlbumName");
                return ods;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Stores a new album and returns its id.</summary>
        public int AddSongs(string strConn, SongsInfo objInfo)
        {
            try
            {
                // @p10::date makes PostgreSQL parse the dteReleaseDate text, for example
                // "2019-03-05". A null value is sent as DBNull and stores a null date.
                // ExecuteScalar returns the RETURNING pkAlbumID value as the new id.
                object objID = ExecuteScalar(strConn,
                    "INSERT INTO tblAlbum (varAlbumName, varSongsTitle, varSongsCategory, varMetaTitle, varMetaDescription, varMetaKeyword, " +
                    "varMusicDirector, varLyricist, varSinger, varPosterImage, dteReleaseDate) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10::date) RETURNING pkAlbumID",
                    objInfo.AblumName, objInfo.SongsTittle, objInfo.SongsCategory, objInfo.SongsMetaTittle, objInfo.SongsDescription,
                    objInfo.SongsMetaKeyWord, objInfo.SongsMusicDirector, objInfo.SongsLyricist, objInfo.SongsSinger,
                    objInfo.SongsPosterImage, objInfo.dteReleaseDate);
                return Convert.ToInt32(objID);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Saves an album's fields (by SongsID).</summary>
        public void UpdateSongs(string strConn, SongsInfo objInfo)
        {
            try
            {
                // Run through ExecuteScalar with no RETURNING clause, so its result is discarded.
                // A SongsID that matches no album updates nothing and raises no error. The id is
                // the last argument, so it binds as @p11.
                ExecuteScalar(strConn,
                    "UPDATE tblAlbum SET varAlbumName = @p0, varSongsTitle = @p1, varSongsCategory = @p2, varMetaTitle = @p3, " +
                    "varMetaDescription = @p4, varMetaKeyword = @p5, varMusicDirector = @p6, varLyricist = @p7, varSinger = @p8, " +
                    "varPosterImage = @p9, dteReleaseDate = @p10::date WHERE pkAlbumID = @p11",
                    objInfo.AblumName, objInfo.SongsTittle, objInfo.SongsCategory, objInfo.SongsMetaTittle, objInfo.SongsDescription,
                    objInfo.SongsMetaKeyWord, objInfo.SongsMusicDirector, objInfo.SongsLyricist, objInfo.SongsSinger,
                    objInfo.SongsPosterImage, objInfo.dteReleaseDate, objInfo.SongsID);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Stores a new song in the album named AblumName and returns its id.</summary>
        public int AddSongPost(string strConn, SongPostInfo objInfo)
        {
            try
            {
                // INSERT … SELECT finds the album by name. If no album matches, no row is inserted
                // and the result is null. If several albums share the name, each gets its own copy
                // of the song and only the first new id is returned. The name is @p0 because it is
                // the first argument, although it feeds the WHERE clause.
                object objID = ExecuteScalar(strConn,
                    "INSERT INTO tblSong (fkAlbumID, varSongName, varPlayLink120, varPlayLink320) " +
                    "SELECT pkAlbumID, @p1, @p2, @p3 FROM tblAlbum WHERE varAlbumName = @p0 RETURNING pkSID",
                    objInfo.AblumName, objInfo.SongName, objInfo.SongsOnlinePlayLink120, objInfo.SongsOnlinePlayLink320);
                // A null result means the insert added no row. Throwing here keeps
                // Convert.ToInt32(null) from returning 0 as if a song had been stored.
                if (objID == null || objID == DBNull.Value)
                {
                    throw new InvalidOperationException(string.Format("Album \"{0}\" was not found", objInfo.AblumName));
                }
                return Convert.ToInt32(objID);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Saves a song's fields (by SongID), moving it to the album named AblumName.</summary>
        public void UpdateSongPost(string strConn, SongPostInfo objInfo)
        {
            try
            {
                // UPDATE … FROM joins the song to the album found by name and sets fkAlbumID to
                // it, which moves the song. If either the song id or the name has no match, no row
                // changes and RETURNING gives nothing.
                object objID = ExecuteScalar(strConn,
                    "UPDATE tblSong s SET fkAlbumID = a.pkAlbumID, varSongName = @p1, varPlayLink120 = @p2, varPlayLink320 = @p3 " +
                    "FROM tblAlbum a WHERE a.varAlbumName = @p0 AND s.pkSID = @p4 RETURNING s.pkSID",
                    objInfo.AblumName, objInfo.SongName, objInfo.SongsOnlinePlayLink120, objInfo.SongsOnlinePlayLink320, objInfo.SongID);
                // A missing song and a missing album both end in this same null, so the message
                // names both.
                if (objID == null || objID == DBNull.Value)
                {
                    throw new InvalidOperationException(string.Format("Song {0} or album \"{1}\" was not found", objInfo.SongID, objInfo.AblumName));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>One song, with the name of its album.</summary>
        public SongPostInfo GetSongPostData(string strConn, int intSongID)
        {
            try
            {
                // As in GetSongsData, an unknown id returns this object untouched: SongID 0 and
                // empty strings.
                SongPostInfo objInfo = new SongPostInfo();
                // Inner join, so a song whose album row no longer exists is reported as not found.
                DataRow objRow = GetDataRow(strConn,
                    "SELECT s.pkSID, s.varSongName, s.varPlayLink120, s.varPlayLink320, a.varAlbumName " +
                    "FROM tblSong s JOIN tblAlbum a ON a.pkAlbumID = s.fkAlbumID WHERE s.pkSID = @p0",
                    intSongID);
                if (objRow != null)
                {
                    objInfo.SongID = Convert.ToInt32(objRow["pkSID"]);
                    objInfo.SongName = objRow["varSongName"].ToString();
                    objInfo.SongsOnlinePlayLink120 = objRow["varPlayLink120"].ToString();
                    objInfo.SongsOnlinePlayLink320 = objRow["varPlayLink320"].ToString();
                    objInfo.AblumName = objRow["varAlbumName"].ToString();
                }
                return objInfo;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Deletes the songs whose ids arrive as "3, 7" (empty ids, from grid rows of albums without songs, are skipped).</summary>
        public void DeleteSelectedSongs(string strConn, string strIDs)
        {
            try
            {
                // Blank pieces are dropped before parsing: "3, ,7" splits into "3", " ", "7" and
                // is joined back as "3,7", which GetIDs turns into [3, 7]. Each remaining piece
                // must be an integer, or int.Parse in GetIDs throws.
                string strCleanIDs = string.Join(",", strIDs.Split(',').Where(strID => strID.Trim().Length > 0));
                // With nothing left to delete, returning here skips the database and keeps GetIDs
                // from parsing an empty string.
                if (strCleanIDs.Length == 0)
                {
                    return;
                }
                // The ids travel as one int array parameter, so = ANY(@p0) deletes them all in one
                // statement. Ids with no matching song are simply ignored.
                ExecuteScalar(strConn, "DELETE FROM tblSong WHERE pkSID = ANY(@p0)", GetIDs(strCleanIDs));
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion
    }
}
