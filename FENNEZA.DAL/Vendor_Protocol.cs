/*
 * Stores and reads Vendor_Protocol rows, each a Ptl_ID key, a Context text and an Updated_Date,
 * through DbHelperSQL. Add and Update bind Context as NText, so its length is not capped at 50
 * like the key's, and bind the nullable Updated_Date, which goes out as NULL when it has no value.
 * GetModel fetches one row by key and passes it to DataRowToModel, and GetList returns the table
 * as a DataSet.
 */
namespace FENNEZA.DAL
{
    using FENNEZA.DBUtility;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class Vendor_Protocol
    {
        public Vendor_Protocol()
        {
        }

        /// <summary>
        /// Inserts one protocol with the Updated_Date the caller set; nothing here stamps the
        /// current time. Returns true when a row was written.
        /// </summary>
        public bool Add(FENNEZA.Model.Vendor_Protocol model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into Vendor_Protocol(");
            builder.Append("Ptl_ID,Context,Updated_Date)");
            builder.Append(" values (");
            builder.Append("@Ptl_ID,@Context,@Updated_Date)");
            SqlParameter[] newparams = new SqlParameter[] { new SqlParameter("@Ptl_ID", SqlDbType.NVarChar, 50), new SqlParameter("@Context", SqlDbType.NText), new SqlParameter("@Updated_Date", SqlDbType.DateTime) };
            newparams[0].Value = model.Ptl_ID;
            newparams[1].Value = model.Context;
            newparams[2].Value = model.Updated_Date;
            return (DbHelperSQL.ExecuteSql(builder.ToString(), newparams) > 0);
        }

        /// <summary>
        /// Replaces the text and date of the row with this Ptl_ID; a false result means no row had
        /// that key and nothing was written.
        /// </summary>
        public bool Update(FENNEZA.Model.Vendor_Protocol model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update Vendor_Protocol set ");
            builder.Append("Context=@Context,");
            builder.Append("Updated_Date=@Updated_Date");
            builder.Append(" where Ptl_ID=@Ptl_ID ");
            SqlParameter[] newparams = new SqlParameter[] { new SqlParameter("@Context", SqlDbType.NText), new SqlParameter("@Updated_Date", SqlDbType.DateTime), new SqlParameter("@Ptl_ID", SqlDbType.NVarChar, 50) };
            newparams[0].Value = model.Context;
            newparams[1].Value = model.Updated_Date;
            newparams[2].Value = model.Ptl_ID;
            return (DbHelperSQL.ExecuteSql(builder.ToString(), newparams) > 0);
        }

        /// <summary>
        /// Returns the first row with this key as a model, or null when none exists.
        /// </summary>
        public FENNEZA.Model.Vendor_Protocol GetModel(string Ptl_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 Ptl_ID,Context,Updated_Date from Vendor_Protocol ");
            builder.Append(" where Ptl_ID=@Ptl_ID ");
            SqlParameter[] parameterValue = new SqlParameter[] { new SqlParameter("@Ptl_ID", SqlDbType.NVarChar, 50) };
            parameterValue[0].Value = Ptl_ID;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameterValue);
            return ((set.Tables[0].Rows.Count <= 0) ? null : this.DataRowToModel(set.Tables[0].Rows[0]));
        }

        /// <summary>
        /// Context is copied as text. Updated_Date is parsed only when its text is non-empty, so a
        /// NULL date leaves the nullable property null.
        /// </summary>
        public FENNEZA.Model.Vendor_Protocol DataRowToModel(DataRow row)
        {
            FENNEZA.Model.Vendor_Protocol model = new FENNEZA.Model.Vendor_Protocol();
            if (row != null)
            {
                if (row["Ptl_ID"] != null)
                {
                    model.Ptl_ID = row["Ptl_ID"].ToString();
                }
                if (row["Context"] != null)
                {
                    model.Context = row["Context"].ToString();
                }
                if ((row["Updated_Date"] != null) && (row["Updated_Date"].ToString() != ""))
                {
                    model.Updated_Date = DateTime.Parse(row["Updated_Date"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended verbatim after "where"; a blank value returns every row, and null
        /// throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select Ptl_ID,Context,Updated_Date ");
            builder.Append(" FROM Vendor_Protocol ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
