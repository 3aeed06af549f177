/*
 * Deletes, looks up and lists Collection_List rows through DbHelperSQL, and maps result rows to
 * Collection_List models. GetModel and DataRowToModel depend on the select naming all five columns
 * that DataRowToModel reads, since a missing column would make the row indexer throw.
 */
namespace FENNEZA.DAL
{
    using FENNEZA.DBUtility;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class Collection_List
    {
        public Collection_List()
        {
        }

        public bool DeleteList(string Collection_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from Collection_List ");
            SqlParameter[] newparams;
            // Placeholders from InParameters fill the IN list, and its out parameters go to
            // ExecuteSql. The method returns true only when ExecuteSql returns more than zero.
            builder.Append(" where Collection_ID in (" + DbHelperSQL.InParameters(Collection_IDlist, out newparams) + ")  ");
            return (DbHelperSQL.ExecuteSql(builder.ToString(), newparams) > 0);
        }

        public FENNEZA.Model.Collection_List GetModel(string Collection_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 Collection_ID,CollectionBy,CollectionType,CollectionTo,Collection_Date from Collection_List ");
            builder.Append(" where Collection_ID=@Collection_ID ");
            SqlParameter[] parameterValue = new SqlParameter[] { new SqlParameter("@Collection_ID", SqlDbType.NVarChar, 50) };
            parameterValue[0].Value = Collection_ID;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameterValue);
            // An unknown ID gives null, not an empty model.
            return ((set.Tables[0].Rows.Count <= 0) ? null : this.DataRowToModel(set.Tables[0].Rows[0]));
        }

        public FENNEZA.Model.Collection_List DataRowToModel(DataRow row)
        {
            FENNEZA.Model.Collection_List model = new FENNEZA.Model.Collection_List();
            if (row != null)
            {
                if (row["Collection_ID"] != null)
                {
                    model.Collection_ID = row["Collection_ID"].ToString();
                }
                if (row["CollectionBy"] != null)
                {
                    model.CollectionBy = row["CollectionBy"].ToString();
                }
                // CollectionType is parsed only when its text is non-empty, which is how a NULL
                // (DBNull, whose text is "") is skipped and the property keeps its default. Text
                // that is not an integer would make int.Parse throw.
                if ((row["CollectionType"] != null) && (row["CollectionType"].ToString() != ""))
                {
                    model.CollectionType = int.Parse(row["CollectionType"].ToString());
                }
                if (row["CollectionTo"] != null)
                {
                    model.CollectionTo = row["CollectionTo"].ToString();
                }
                // The date follows the same rule: NULL leaves Collection_Date at its default;
                // otherwise DateTime.Parse rebuilds the value from its text form.
                if ((row["Collection_Date"] != null) && (row["Collection_Date"].ToString() != ""))
                {
                    model.Collection_Date = DateTime.Parse(row["Collection_Date"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select Collection_ID,CollectionBy,CollectionType,CollectionTo,Collection_Date ");
            builder.Append(" FROM Collection_List ");
            // A whitespace-only filter counts as none and returns all rows.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
