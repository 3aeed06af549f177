/*
 * Deletes, fetches and lists Comment_List rows via DbHelperSQL, and converts rows into
 * Comment_List models with DataRowToModel. A lookup by Comment_ID returns at most one model.
 * GetList hands back the raw DataSet, and callers can map its rows with the same converter because
 * both selects name the same nine columns.
 */
namespace FENNEZA.DAL
{
    using FENNEZA.DBUtility;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class Comment_List
    {
        public Comment_List()
        {
        }

        public bool DeleteList(string Comment_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from Comment_List ");
            SqlParameter[] newparams;
            // The ID list text goes to InParameters, which supplies both the placeholder text for
            // IN (...) and the parameters that ExecuteSql binds.
            builder.Append(" where Comment_ID in (" + DbHelperSQL.InParameters(Comment_IDlist, out newparams) + ")  ");
            return (DbHelperSQL.ExecuteSql(builder.ToString(), newparams) > 0);
        }

        public FENNEZA.Model.Comment_List GetModel(string Comment_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 Comment_ID,CommentBy,Comment_Context,ScoreValue,Comment_Type,Comment_Date,CommentTo,Reply_Context,Reply_Date from Comment_List ");
            builder.Append(" where Comment_ID=@Comment_ID ");
            SqlParameter[] parameterValue = new SqlParameter[] { new SqlParameter("@Comment_ID", SqlDbType.NVarChar, 50) };
            parameterValue[0].Value = Comment_ID;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameterValue);
            // Returns null when nothing matches; otherwise the single row is mapped.
            return ((set.Tables[0].Rows.Count <= 0) ? null : this.DataRowToModel(set.Tables[0].Rows[0]));
        }

        public FENNEZA.Model.Comment_List DataRowToModel(DataRow row)
        {
            // The model is created before the null check, so a null row returns an empty model
            // rather than null.
            FENNEZA.Model.Comment_List model = new FENNEZA.Model.Comment_List();
            if (row != null)
            {
                if (row["Comment_ID"] != null)
                {
                    model.Comment_ID = row["Comment_ID"].ToString();
                }
                if (row["CommentBy"] != null)
                {
                    model.CommentBy = row["CommentBy"].ToString();
                }
                // Text columns turn a NULL into an empty string, because the indexer returns
                // DBNull.Value, whose ToString() is "".
                if (row["Comment_Context"] != null)
                {
                    model.Comment_Context = row["Comment_Context"].ToString();
                }
                // ScoreValue is rebuilt as a decimal from its text. A stored 4.5 is rendered and
                // parsed with the same current culture, so it comes back as 4.5, while NULL leaves
                // the default.
                if ((row["ScoreValue"] != null) && (row["ScoreValue"].ToString() != ""))
                {
                    model.ScoreValue = decimal.Parse(row["ScoreValue"].ToString());
                }
                if ((row["Comment_Type"] != null) && (row["Comment_Type"].ToString() != ""))
                {
                    model.Comment_Type = int.Parse(row["Comment_Type"].ToString());
                }
                if ((row["Comment_Date"] != null) && (row["Comment_Date"].ToString() != ""))
                {
                    model.Comment_Date = DateTime.Parse(row["Comment_Date"].ToString());
                }
                if (row["CommentTo"] != null)
                {
                    model.CommentTo = row["CommentTo"].ToString();
                }
                if (row["Reply_Context"] != null)
                {
                    model.Reply_Context = row["Reply_Context"].ToString();
                }
                // A NULL Reply_Date leaves the property at its default instead of reaching
                // DateTime.Parse, which would throw on an empty string.
                if ((row["Reply_Date"] != null) && (row["Reply_Date"].ToString() != ""))
                {
                    model.Reply_Date = DateTime.Parse(row["Reply_Date"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select Comment_ID,CommentBy,Comment_Context,ScoreValue,Comment_Type,Comment_Date,CommentTo,Reply_Context,Reply_Date ");
            builder.Append(" FROM Comment_List ");
            // The filter is inserted as written after WHERE, and a blank filter means none.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
