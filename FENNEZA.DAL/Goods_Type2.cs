/*
 * Maps rows of the Goods_Type2 table, each holding its own GT2_ID key, a name and a GT1_ID value
 * (the key name Goods_Type1 uses), to and from FENNEZA.Model.Goods_Type2 objects. Every method
 * builds one statement and runs it through DbHelperSQL on a fresh connection. Writes and deletes
 * report success as at least one affected row. GetModel passes its single row to DataRowToModel,
 * and GetList leaves the DataSet to the caller.
 */
namespace FENNEZA.DAL
{
    using FENNEZA.DBUtility;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class Goods_Type2
    {
        public Goods_Type2()
        {
        }

        /// <summary>
        /// Inserts the model's GT2_ID, GT2_Name and GT1_ID and returns true when a row was written;
        /// null properties reach the database as NULL because PrepareCommand replaces them with
        /// DBNull.
        /// </summary>
        public bool Add(FENNEZA.Model.Goods_Type2 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into Goods_Type2(");
            builder.Append("GT2_ID,GT2_Name,GT1_ID)");
            builder.Append(" values (");
            builder.Append("@GT2_ID,@GT2_Name,@GT1_ID)");
            SqlParameter[] newparams = new SqlParameter[] { new SqlParameter("@GT2_ID", SqlDbType.NVarChar, 50), new SqlParameter("@GT2_Name", SqlDbType.NVarChar, 50), new SqlParameter("@GT1_ID", SqlDbType.NVarChar, 50) };
            newparams[0].Value = model.GT2_ID;
            newparams[1].Value = model.GT2_Name;
            newparams[2].Value = model.GT1_ID;
            return (DbHelperSQL.ExecuteSql(builder.ToString(), newparams) > 0);
        }

        /// <summary>
        /// Changes the name and the GT1_ID value of the row keyed by GT2_ID and returns false when
        /// no row has that key. The parameter array order need not match the SQL text because
        /// SqlClient matches parameters by name.
        /// </summary>
        public bool Update(FENNEZA.Model.Goods_Type2 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update Goods_Type2 set ");
            builder.Append("GT2_Name=@GT2_Name,");
            builder.Append("GT1_ID=@GT1_ID");
            builder.Append(" where GT2_ID=@GT2_ID ");
            SqlParameter[] newparams = new SqlParameter[] { new SqlParameter("@GT2_Name", SqlDbType.NVarChar, 50), new SqlParameter("@GT1_ID", SqlDbType.NVarChar, 50), new SqlParameter("@GT2_ID", SqlDbType.NVarChar, 50) };
            newparams[0].Value = model.GT2_Name;
            newparams[1].Value = model.GT1_ID;
            newparams[2].Value = model.GT2_ID;
            return (DbHelperSQL.ExecuteSql(builder.ToString(), newparams) > 0);
        }

        public bool DeleteList(string GT2_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from Goods_Type2 ");
            SqlParameter[] newparams;
            builder.Append(" where GT2_ID in (" + DbHelperSQL.InParameters(GT2_IDlist, out newparams) + ")  ");
            return (DbHelperSQL.ExecuteSql(builder.ToString(), newparams) > 0);
        }

        /// <summary>
        /// Returns null when no row has this GT2_ID, otherwise the first row found, converted by
        /// DataRowToModel.
        /// </summary>
        public FENNEZA.Model.Goods_Type2 GetModel(string GT2_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 GT2_ID,GT2_Name,GT1_ID from Goods_Type2 ");
            builder.Append(" where GT2_ID=@GT2_ID ");
            SqlParameter[] parameterValue = new SqlParameter[] { new SqlParameter("@GT2_ID", SqlDbType.NVarChar, 50) };
            parameterValue[0].Value = GT2_ID;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameterValue);
            return ((set.Tables[0].Rows.Count <= 0) ? null : this.DataRowToModel(set.Tables[0].Rows[0]));
        }

        /// <summary>
        /// Fills a new model with the three columns as text. A NULL column comes back as DBNull and
        /// is stored as an empty string, a null row yields an empty model, and each column name
        /// must exist in the row or the indexer throws.
        /// </summary>
        public FENNEZA.Model.Goods_Type2 DataRowToModel(DataRow row)
        {
            FENNEZA.Model.Goods_Type2 model = new FENNEZA.Model.Goods_Type2();
            if (row != null)
            {
                if (row["GT2_ID"] != null)
                {
                    model.GT2_ID = row["GT2_ID"].ToString();
                }
                if (row["GT2_Name"] != null)
                {
                    model.GT2_Name = row["GT2_Name"].ToString();
                }
                if (row["GT1_ID"] != null)
                {
                    model.GT1_ID = row["GT1_ID"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Returns all rows, or those matching strWhere, which is pasted after "where" as written.
        /// An empty or whitespace string means no filter, and a null one throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select GT2_ID,GT2_Name,GT1_ID ");
            builder.Append(" FROM Goods_Type2 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
