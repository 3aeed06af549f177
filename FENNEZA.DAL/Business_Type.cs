/*
 * Stores and fetches Business_Type rows, which hold only B_TypeID and B_TypeName, using
 * DbHelperSQL: a parameterized insert, an update keyed on B_TypeID, a multi-key delete, a
 * single-row lookup and a filtered list. GetModel maps its row through DataRowToModel, and callers
 * can apply that method to rows from GetList too, because both selects return the same two
 * columns.
 */
namespace FENNEZA.DAL
{
    using FENNEZA.DBUtility;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class Business_Type
    {
        public Business_Type()
        {
        }

        public bool Add(FENNEZA.Model.Business_Type model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into Business_Type(");
            builder.Append("B_TypeID,B_TypeName)");
            builder.Append(" values (");
            builder.Append("@B_TypeID,@B_TypeName)");
            // Values are assigned by index, so [0] must stay the ID and [1] the name to match this
            // array.
            SqlParameter[] newparams = new SqlParameter[] { new SqlParameter("@B_TypeID", SqlDbType.NVarChar, 50), new SqlParameter("@B_TypeName", SqlDbType.NVarChar, 50) };
            newparams[0].Value = model.B_TypeID;
            newparams[1].Value = model.B_TypeName;
            return (DbHelperSQL.ExecuteSql(builder.ToString(), newparams) > 0);
        }

        /// <summary>
        /// Only the name is changed. The ID is used solely in the WHERE clause, so an ID cannot be
        /// renamed through this method.
        /// </summary>
        public bool Update(FENNEZA.Model.Business_Type model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update Business_Type set ");
            builder.Append("B_TypeName=@B_TypeName");
            builder.Append(" where B_TypeID=@B_TypeID ");
            SqlParameter[] newparams = new SqlParameter[] { new SqlParameter("@B_TypeName", SqlDbType.NVarChar, 50), new SqlParameter("@B_TypeID", SqlDbType.NVarChar, 50) };
            newparams[0].Value = model.B_TypeName;
            newparams[1].Value = model.B_TypeID;
            return (DbHelperSQL.ExecuteSql(builder.ToString(), newparams) > 0);
        }

        public bool DeleteList(string B_TypeIDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from Business_Type ");
            SqlParameter[] newparams;
            // The placeholder text that InParameters returns is spliced into the IN list, and the
            // parameters it creates are what ExecuteSql binds to those placeholders.
            builder.Append(" where B_TypeID in (" + DbHelperSQL.InParameters(B_TypeIDlist, out newparams) + ")  ");
            return (DbHelperSQL.ExecuteSql(builder.ToString(), newparams) > 0);
        }

        public FENNEZA.Model.Business_Type GetModel(string B_TypeID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 B_TypeID,B_TypeName from Business_Type ");
            builder.Append(" where B_TypeID=@B_TypeID ");
            SqlParameter[] parameterValue = new SqlParameter[] { new SqlParameter("@B_TypeID", SqlDbType.NVarChar, 50) };
            parameterValue[0].Value = B_TypeID;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameterValue);
            // Returns null when no row has this ID; otherwise the first row is mapped.
            return ((set.Tables[0].Rows.Count <= 0) ? null : this.DataRowToModel(set.Tables[0].Rows[0]));
        }

        public FENNEZA.Model.Business_Type DataRowToModel(DataRow row)
        {
            FENNEZA.Model.Business_Type model = new FENNEZA.Model.Business_Type();
            if (row != null)
            {
                // Database NULLs arrive as DBNull.Value, which passes this test and is stored as
                // an empty string.
                if (row["B_TypeID"] != null)
                {
                    model.B_TypeID = row["B_TypeID"].ToString();
                }
                if (row["B_TypeName"] != null)
                {
                    model.B_TypeName = row["B_TypeName"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select B_TypeID,B_TypeName ");
            builder.Append(" FROM Business_Type ");
            // A blank filter selects every row, and any other text follows WHERE as written.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
