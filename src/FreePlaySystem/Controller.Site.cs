/*
 * Handles the site's smaller PostgreSQL tables: upcoming items, main slider images, visitor
 * requests and the administrator login check. Each method runs one SQL statement with numbered
 * placeholders through the shared GetDataSet, GetDataRow or ExecuteScalar helpers and rethrows any
 * failure unchanged. The slider methods reuse UpcomingInfo, carrying the slide's pkID in
 * UpComingID and its varName in CategoryName. Each Add method returns the new key from RETURNING,
 * and each Update method matches rows by that key.
 */
using System;
using System.Data;
using FreePlaySystem.Data;

namespace FreePlaySystem
{
    public partial class Controller
    {
        #region Site

        /// <summary>Image file name of the newest upcoming item of a category (Movie, Cartoon, Game, Drama), empty when there is none.</summary>
        public string GetUpComingImages(string strConn, string strCategory)
        {
            try
            {
                // The highest pkUpComingID counts as newest, and lower() makes the category match
                // ignore case. When no row matches, the scalar comes back null and becomes an
                // empty string; a NULL image path also becomes an empty string.
                object objImage = ExecuteScalar(strConn,
                    "SELECT varImagePath FROM tblUpComing WHERE lower(varCategoryName) = lower(@p0) ORDER BY pkUpComingID DESC LIMIT 1",
                    strCategory);
                return (objImage == null || objImage == DBNull.Value) ? string.Empty : objImage.ToString();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Every upcoming item for the admin grid (key pkUpComingID), newest first.</summary>
        public DataSet GetUpCominglist(string strConn)
        {
            try
            {
                // Rows come in id order with the most recently added first, not in release order.
                DataSet ods = GetDataSet(strConn,
                    "SELECT pkUpComingID, varCategoryName, dteReleaseDate, varImagePath FROM tblUpComing ORDER BY pkUpComingID DESC");
                return ods;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>One upcoming item; its ReleaseDate comes as yyyy-MM-dd.</summary>
        public UpcomingInfo GetUpComingData(string strConn, int intUpComingID)
        {
            try
            {
                UpcomingInfo objInfo = new UpcomingInfo();
                // A primary-key lookup finds at most one row; when there is none, the new
                // UpcomingInfo comes back with its defaults. ToString on a DBNull column yields an
                // empty string, while the date needs its own check because Convert.ToDateTime
                // throws on DBNull.
                DataRow objRow = GetDataRow(strConn,
                    "SELECT pkUpComingID, varCategoryName, dteReleaseDate, varImagePath FROM tblUpComing WHERE pkUpComingID = @p0",
                    intUpComingID);
                if (objRow != null)
                {
                    objInfo.UpComingID = Convert.ToInt32(objRow["pkUpComingID"]);
                    objInfo.CategoryName = objRow["varCategoryName"].ToString();
                    objInfo.ReleaseDate = objRow["dteReleaseDate"] == DBNull.Value ? string.Empty : Convert.ToDateTime(objRow["dteReleaseDate"]).ToString("yyyy-MM-dd");
                    objInfo.ImagePath = objRow["varImagePath"].ToString();
                }
                return objInfo;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Stores a new upcoming item and returns its id.</summary>
        public int AddUpComing(string strConn, UpcomingInfo objInfo)
        {
            try
            {
                // ReleaseDate is sent as text and cast with ::date, so it must be in a form
                // PostgreSQL reads as a date, such as the yyyy-MM-dd text that GetUpComingData
                // returns.
                object objID = ExecuteScalar(strConn,
                    "INSERT INTO tblUpComing (varCategoryName, dteReleaseDate, varImagePath) VALUES (@p0, @p1::date, @p2) RETURNING pkUpComingID",
                    objInfo.CategoryName, objInfo.ReleaseDate, objInfo.ImagePath);
                return Convert.ToInt32(objID);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Saves the changes to an upcoming item.</summary>
        public void UpdateUpComing(string strConn, UpcomingInfo objInfo)
        {
            try
            {
                // Here the id is the last value, @p3, after the three fields, unlike UpdateMovies
                // where the id comes first. The value list must follow this order, and an id with
                // no row updates nothing.
                ExecuteScalar(strConn,
                    "UPDATE tblUpComing SET varCategoryName = @p0, dteReleaseDate = @p1::date, varImagePath = @p2 WHERE pkUpComingID = @p3",
                    objInfo.CategoryName, objInfo.ReleaseDate, objInfo.ImagePath, objInfo.UpComingID);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Deletes the upcoming items whose ids arrive as "3, 7".</summary>
        public void DeleteSelectedUpComings(string strConn, string strIDs)
        {
            try
            {
                ExecuteScalar(strConn, "DELETE FROM tblUpComing WHERE pkUpComingID = ANY(@p0)", GetIDs(strIDs));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>The home page's main slides, newest first.</summary>
        public DataSet GetSliderMainImages(string strConn)
        {
            try
            {
                // GetSliderMainList returns this same query, so a change here alters both the home
                // page slides and the admin grid.
                DataSet ods = GetDataSet(strConn,
                    "SELECT pkID, varName, varImagePath FROM tblSliderMain ORDER BY pkID DESC");
                return ods;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Every main slide for the admin grid (key pkID), newest first.</summary>
        public DataSet GetSliderMainList(string strConn)
        {
            try
            {
                // Delegates to GetSliderMainImages instead of running its own query.
                return GetSliderMainImages(strConn);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>One main slide, as an UpcomingInfo whose CategoryName is the slide's name.</summary>
        public UpcomingInfo GetSliderMainData(string strConn, int intID)
        {
            try
            {
                UpcomingInfo objInfo = new UpcomingInfo();
                // The query reads no date, so ReleaseDate keeps its default; CategoryName receives
                // varName.
                DataRow objRow = GetDataRow(strConn,
                    "SELECT pkID, varName, varImagePath FROM tblSliderMain WHERE pkID = @p0",
                    intID);
                if (objRow != null)
                {
                    objInfo.UpComingID = Convert.ToInt32(objRow["pkID"]);
                    objInfo.CategoryName = objRow["varName"].ToString();
                    objInfo.ImagePath = objRow["varImagePath"].ToString();
                }
                return objInfo;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Stores a new main slide (CategoryName is its name) and returns its id.</summary>
        public int AddSliderMain(string strConn, UpcomingInfo objInfo)
        {
            try
            {
                // CategoryName fills varName, which is the field GetSliderMainData reads it back
                // into.
                object objID = ExecuteScalar(strConn,
                    "INSERT INTO tblSliderMain (varName, varImagePath) VALUES (@p0, @p1) RETURNING pkID",
                    objInfo.CategoryName, objInfo.ImagePath);
                return Convert.ToInt32(objID);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Saves the changes to a main slide.</summary>
        public void UpdateSliderMain(string strConn, UpcomingInfo objInfo)
        {
            try
            {
                // The id goes last as @p2, the same layout as UpdateUpComing.
                ExecuteScalar(strConn,
                    "UPDATE tblSliderMain SET varName = @p0, varImagePath = @p1 WHERE pkID = @p2",
                    objInfo.CategoryName, objInfo.ImagePath, objInfo.UpComingID);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Deletes the main slides whose ids arrive as "3, 7".</summary>
        public void DeleteSelectedSlider(string strConn, string strIDs)
        {
            try
            {
                // This is the same = ANY delete as for the other tables, over the ids that GetIDs
                // takes from the joined text.
                ExecuteScalar(strConn, "DELETE FROM tblSliderMain WHERE pkID = ANY(@p0)", GetIDs(strIDs));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Stores a visitor's request and returns its id.</summary>
        public int AddRequest(string strConn, RequestInfo objInfo)
        {
            try
            {
                // The five values fill @p0 to @p4 in column order. They are passed without the ??
                // empty-string fallback used for movies, so they reach the helper as they are.
                object objID = ExecuteScalar(strConn,
                    "INSERT INTO tblRequest (varName, varEmail, varType, varOther, varTitle) VALUES (@p0, @p1, @p2, @p3, @p4) RETURNING pkRequestID",
                    objInfo.Name, objInfo.Email, objInfo.Type, objInfo.Other, objInfo.Title);
                return Convert.ToInt32(objID);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>How many administrators have that user name and password (more than 0 lets in).</summary>
        public int ValidateLogin(string strConn, AdminInfo objInfo)
        {
            try
            {
                // User name and password are compared with plain =, so case counts, unlike the
                // lower() category matches. COUNT(*) comes back from PostgreSQL as a bigint, which
                // Convert.ToInt32 narrows, and it is 0 when nothing matches.
                object objCount = ExecuteScalar(strConn,
                    "SELECT COUNT(*) FROM tblAdmin WHERE varUserName = @p0 AND varPassword = @p1",
                    objInfo.UserName, objInfo.Password);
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
