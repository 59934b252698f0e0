using System;
using System.Data;
using System.Linq;
using Npgsql;

namespace FreePlaySystem
{
    /// <summary>
    /// The data layer of FreePlay: every call takes the connection string first
    /// and runs parameterised SQL against PostgreSQL.
    /// </summary>
    public partial class Controller
    {
        #region Database Helpers

        private NpgsqlCommand CreateCommand(NpgsqlConnection objConnection, string strSql, object[] objParams)
        {
            NpgsqlCommand objCommand = new NpgsqlCommand(strSql, objConnection);
            for (int intIndex = 0; intIndex < objParams.Length; intIndex++)
            {
                objCommand.Parameters.AddWithValue("p" + intIndex, objParams[intIndex] ?? DBNull.Value);
            }
            return objCommand;
        }

        /// <summary>Runs a query; its parameters are named @p0, @p1, … in the order given.</summary>
        private DataSet GetDataSet(string strConn, string strSql, params object[] objParams)
        {
            try
            {
                DataSet ods = new DataSet();
                using (NpgsqlConnection objConnection = new NpgsqlConnection(strConn))
                using (NpgsqlDataAdapter objAdapter = new NpgsqlDataAdapter(CreateCommand(objConnection, strSql, objParams)))
                {
                    objAdapter.Fill(ods);
                }
                return ods;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>The first row of a query, or null when it finds none.</summary>
        private DataRow GetDataRow(string strConn, string strSql, params object[] objParams)
        {
            DataTable dtResult = GetDataSet(strConn, strSql, objParams).Tables[0];
            return dtResult.Rows.Count > 0 ? dtResult.Rows[0] : null;
        }

        /// <summary>Runs a statement and returns the first column of its first row.</summary>
        private object ExecuteScalar(string strConn, string strSql, params object[] objParams)
        {
            try
            {
                using (NpgsqlConnection objConnection = new NpgsqlConnection(strConn))
                {
                    objConnection.Open();
                    return CreateCommand(objConnection, strSql, objParams).ExecuteScalar();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Turns the ids that the grids join as "3, 7" into an array for = ANY(@p0).</summary>
        private int[] GetIDs(string strIDs)
        {
            return strIDs.Split(',').Select(strID => int.Parse(strID.Trim())).ToArray();
        }

        #endregion
    }
}
