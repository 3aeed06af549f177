/*
 * Deletes, fetches and lists FeedBack rows through DbHelperSQL, with DataRowToModel turning a
 * row's FB_ID, User_ID, Context and FB_Date columns into a FeedBack model. GetModel and GetList
 * both select those same four columns, so the converter's column reads find them in either result.
 */
namespace FENNEZA.DAL
{
    using FENNEZA.DBUtility;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class FeedBack
    {
        public FeedBack()
        {
        }

        public bool DeleteList(string FB_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from FeedBack ");
            SqlParameter[] newparams;
            // InParameters builds the IN list placeholders from the raw ID text and returns their
            // parameters through newparams. A true result means ExecuteSql reported more than
            // zero.
            builder.Append(" where FB_ID in (" + DbHelperSQL.InParameters(FB_IDlist, out newparams) + ")  ");
            return (DbHelperSQL.ExecuteSql(builder.ToString(), newparams) > 0);
        }

        public FENNEZA.Model.FeedBack GetModel(string FB_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 FB_ID,User_ID,Context,FB_Date from FeedBack ");
            builder.Append(" where FB_ID=@FB_ID ");
            SqlParameter[] parameterValue = new SqlParameter[] { new SqlParameter("@FB_ID", SqlDbType.NVarChar, 50) };
            parameterValue[0].Value = FB_ID;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameterValue);
            // Returns null when no row has this FB_ID.
            return ((set.Tables[0].Rows.Count <= 0) ? null : this.DataRowToModel(set.Tables[0].Rows[0]));
        }

        public FENNEZA.Model.FeedBack DataRowToModel(DataRow row)
        {
            FENNEZA.Model.FeedBack model = new FENNEZA.Model.FeedBack();
            if (row != null)
            {
                if (row["FB_ID"] != null)
                {
                    model.FB_ID = row["FB_ID"].ToString();
                }
                if (row["User_ID"] != null)
                {
                    model.User_ID = row["User_ID"].ToString();
                }
                if (row["Context"] != null)
                {
                    model.Context = row["Context"].ToString();
                }
                // FB_Date is parsed only when its text is non-empty. A NULL arrives as DBNull,
                // prints as "", and leaves FB_Date at its default.
                if ((row["FB_Date"] != null) && (row["FB_Date"].ToString() != ""))
                {
                    model.FB_Date = DateTime.Parse(row["FB_Date"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select FB_ID,User_ID,Context,FB_Date ");
            builder.Append(" FROM FeedBack ");
            // A blank or whitespace filter selects every row, and any other text follows WHERE
            // unchanged; null throws on Trim.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
