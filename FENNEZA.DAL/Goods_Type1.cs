/*
 * Maps rows of the Goods_Type1 table to and from FENNEZA.Model.Goods_Type1 objects through
 * DbHelperSQL. Each method builds one SQL statement and runs it on its own connection. Add, Update
 * and DeleteList return true when at least one row was affected. GetModel reads one row and hands
 * it to DataRowToModel, while GetList returns the raw DataSet. Key and column values are bound as
 * NVarChar(50) parameters, except GetList's filter text, which is appended verbatim.
 */
namespace FENNEZA.DAL
{
    using FENNEZA.DBUtility;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class Goods_Type1
    {
        public Goods_Type1()
        {
        }

        /// <summary>
        /// Inserts one row from the model's three fields and returns true when the insert reports a
        /// changed row; a null field is sent as database NULL because PrepareCommand swaps null
        /// values for DBNull.
        /// </summary>
        public bool Add(FENNEZA.Model.Goods_Type1 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into Goods_Type1(");
            builder.Append("GT1_ID,GT1_Name,B_TypeID)");
            builder.Append(" values (");
            builder.Append("@GT1_ID,@GT1_Name,@B_TypeID)");
            SqlParameter[] newparams = new SqlParameter[] { new SqlParameter("@GT1_ID", SqlDbType.NVarChar, 50), new SqlParameter("@GT1_Name", SqlDbType.NVarChar, 50), new SqlParameter("@B_TypeID", SqlDbType.NVarChar, 50) };
            newparams[0].Value = model.GT1_ID;
            newparams[1].Value = model.GT1_Name;
            newparams[2].Value = model.B_TypeID;
            return (DbHelperSQL.ExecuteSql(builder.ToString(), newparams) > 0);
        }

        /// <summary>
        /// Rewrites GT1_Name and B_TypeID of the row whose GT1_ID matches, so false means no row
        /// had that key. The parameters are listed in a different order from the SQL text, which
        /// works because SqlClient binds them by name.
        /// </summary>
        public bool Update(FENNEZA.Model.Goods_Type1 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update Goods_Type1 set ");
            builder.Append("GT1_Name=@GT1_Name,");
            builder.Append("B_TypeID=@B_TypeID");
            builder.Append(" where GT1_ID=@GT1_ID ");
            SqlParameter[] newparams = new SqlParameter[] { new SqlParameter("@GT1_Name", SqlDbType.NVarChar, 50), new SqlParameter("@B_TypeID", SqlDbType.NVarChar, 50), new SqlParameter("@GT1_ID", SqlDbType.NVarChar, 50) };
            newparams[0].Value = model.GT1_Name;
            newparams[1].Value = model.B_TypeID;
            newparams[2].Value = model.GT1_ID;
            return (DbHelperSQL.ExecuteSql(builder.ToString(), newparams) > 0);
        }

        public bool DeleteList(string GT1_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from Goods_Type1 ");
            SqlParameter[] newparams;
            builder.Append(" where GT1_ID in (" + DbHelperSQL.InParameters(GT1_IDlist, out newparams) + ")  ");
            return (DbHelperSQL.ExecuteSql(builder.ToString(), newparams) > 0);
        }

        /// <summary>
        /// Returns the first row with this key as a model, or null when the query finds none; top 1
        /// keeps the result to a single row.
        /// </summary>
        public FENNEZA.Model.Goods_Type1 GetModel(string GT1_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 GT1_ID,GT1_Name,B_TypeID from Goods_Type1 ");
            builder.Append(" where GT1_ID=@GT1_ID ");
            SqlParameter[] parameterValue = new SqlParameter[] { new SqlParameter("@GT1_ID", SqlDbType.NVarChar, 50) };
            parameterValue[0].Value = GT1_ID;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameterValue);
            return ((set.Tables[0].Rows.Count <= 0) ? null : this.DataRowToModel(set.Tables[0].Rows[0]));
        }

        /// <summary>
        /// Copies the three columns as strings into a new model, so the row must carry all three,
        /// since a missing column name makes the DataRow indexer throw. A database NULL arrives as
        /// DBNull, which is not null and turns into an empty string, so that field becomes "". A
        /// null row gives an empty model rather than null.
        /// </summary>
        public FENNEZA.Model.Goods_Type1 DataRowToModel(DataRow row)
        {
            FENNEZA.Model.Goods_Type1 model = new FENNEZA.Model.Goods_Type1();
            if (row != null)
            {
                if (row["GT1_ID"] != null)
                {
                    model.GT1_ID = row["GT1_ID"].ToString();
                }
                if (row["GT1_Name"] != null)
                {
                    model.GT1_Name = row["GT1_Name"].ToString();
                }
                if (row["B_TypeID"] != null)
                {
                    model.B_TypeID = row["B_TypeID"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the matching rows in one table; strWhere follows "where" exactly as given, e.g.
        /// "B_TypeID='3'" yields "... FROM Goods_Type1  where B_TypeID='3'". A blank string returns
        /// the whole table, and strWhere must not be null because Trim is called on it.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select GT1_ID,GT1_Name,B_TypeID ");
            builder.Append(" FROM Goods_Type1 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
