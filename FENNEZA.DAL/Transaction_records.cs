/*
 * Reads and writes rows of the Transaction_records table, keyed by TR_ID, and maps each row to and
 * from FENNEZA.Model.Transaction_records. The single-row operations (Exists, Add, Update, Delete
 * and GetModel) send parameterized SQL through DbHelperSQL. The list, count and paging queries
 * append caller-supplied filter and ordering text directly to the statement. GetModel passes its
 * one result row through DataRowToModel, which callers can also apply to rows of the DataSets that
 * GetList and GetListByPage return. No fields are kept, so each call builds and runs its own
 * statement and the methods can be called in any order.
 */
namespace FENNEZA.DAL
{
    using FENNEZA.DBUtility;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    /// <summary>
    /// Has no fields, so any instance behaves the same as any other, and calls never affect one
    /// another through shared state.
    /// </summary>
    public class Transaction_records
    {
        public Transaction_records()
        {
        }

        /// <summary>
        /// Counts rows with this TR_ID and returns whatever DbHelperSQL.Exists makes of that count.
        /// </summary>
        public bool Exists(string TR_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from Transaction_records");
            builder.Append(" where TR_ID=@TR_ID ");
            SqlParameter[] newparams = new SqlParameter[] { new SqlParameter("@TR_ID", SqlDbType.NVarChar, 50) };
            newparams[0].Value = TR_ID;
            return DbHelperSQL.Exists(builder.ToString(), newparams);
        }

        /// <summary>
        /// Inserts all eleven columns from the model. Values are assigned to newparams by array
        /// index, while SqlClient binds them to the SQL text by name, so each index below must
        /// match its position in the declaration.
        /// </summary>
        public bool Add(FENNEZA.Model.Transaction_records model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into Transaction_records(");
            builder.Append("TR_ID,User_ID,Tr_code,Tr_Money,Tr_State,TradeName,TradeNo,TradeStatus,Created_Date,Update_Date,OrderNumber)");
            builder.Append(" values (");
            builder.Append("@TR_ID,@User_ID,@Tr_code,@Tr_Money,@Tr_State,@TradeName,@TradeNo,@TradeStatus,@Created_Date,@Update_Date,@OrderNumber)");
            SqlParameter[] newparams = new SqlParameter[] { new SqlParameter("@TR_ID", SqlDbType.NVarChar, 50), new SqlParameter("@User_ID", SqlDbType.NVarChar, 50), new SqlParameter("@Tr_code", SqlDbType.NVarChar, 50), new SqlParameter("@Tr_Money", SqlDbType.Decimal, 9), new SqlParameter("@Tr_State", SqlDbType.Int, 4), new SqlParameter("@TradeName", SqlDbType.NVarChar, 100), new SqlParameter("@TradeNo", SqlDbType.NVarChar, 50), new SqlParameter("@TradeStatus", SqlDbType.NVarChar, 50), new SqlParameter("@Created_Date", SqlDbType.DateTime), new SqlParameter("@Update_Date", SqlDbType.DateTime), new SqlParameter("@OrderNumber", SqlDbType.NVarChar, 50) };
            newparams[0].Value = model.TR_ID;
            newparams[1].Value = model.User_ID;
            newparams[2].Value = model.Tr_code;
            newparams[3].Value = model.Tr_Money;
            newparams[4].Value = model.Tr_State;
            newparams[5].Value = model.TradeName;
            newparams[6].Value = model.TradeNo;
            newparams[7].Value = model.TradeStatus;
            newparams[8].Value = model.Created_Date;
            newparams[9].Value = model.Update_Date;
            newparams[10].Value = model.OrderNumber;
            // Returns true only when DbHelperSQL.ExecuteSql reports a positive count for the
            // insert.
            return (DbHelperSQL.ExecuteSql(builder.ToString(), newparams) > 0);
        }

        /// <summary>
        /// Overwrites every column except TR_ID, Created_Date included, with the model's current
        /// values. A model with only some properties set writes its defaults into the rest, so load
        /// it with GetModel before changing a few fields.
        /// </summary>
        public bool Update(FENNEZA.Model.Transaction_records model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update Transaction_records set ");
            builder.Append("User_ID=@User_ID,");
            builder.Append("Tr_code=@Tr_code,");
            builder.Append("Tr_Money=@Tr_Money,");
            builder.Append("Tr_State=@Tr_State,");
            builder.Append("TradeName=@TradeName,");
            builder.Append("TradeNo=@TradeNo,");
            builder.Append("TradeStatus=@TradeStatus,");
            builder.Append("Created_Date=@Created_Date,");
            builder.Append("Update_Date=@Update_Date,");
            builder.Append("OrderNumber=@OrderNumber");
            builder.Append(" where TR_ID=@TR_ID ");
            // Here @TR_ID is declared last, unlike in Add, so its value goes to index 10.
            // Reordering this array means re-indexing every assignment below.
            SqlParameter[] newparams = new SqlParameter[] { new SqlParameter("@User_ID", SqlDbType.NVarChar, 50), new SqlParameter("@Tr_code", SqlDbType.NVarChar, 50), new SqlParameter("@Tr_Money", SqlDbType.Decimal, 9), new SqlParameter("@Tr_State", SqlDbType.Int, 4), new SqlParameter("@TradeName", SqlDbType.NVarChar, 100), new SqlParameter("@TradeNo", SqlDbType.NVarChar, 50), new SqlParameter("@TradeStatus", SqlDbType.NVarChar, 50), new SqlParameter("@Created_Date", SqlDbType.DateTime), new SqlParameter("@Update_Date", SqlDbType.DateTime), new SqlParameter("@OrderNumber", SqlDbType.NVarChar, 50), new SqlParameter("@TR_ID", SqlDbType.NVarChar, 50) };
            newparams[0].Value = model.User_ID;
            newparams[1].Value = model.Tr_code;
            newparams[2].Value = model.Tr_Money;
            newparams[3].Value = model.Tr_State;
            newparams[4].Value = model.TradeName;
            newparams[5].Value = model.TradeNo;
            newparams[6].Value = model.TradeStatus;
            newparams[7].Value = model.Created_Date;
            newparams[8].Value = model.Update_Date;
            newparams[9].Value = model.OrderNumber;
            newparams[10].Value = model.TR_ID;
            return (DbHelperSQL.ExecuteSql(builder.ToString(), newparams) > 0);
        }

        /// <summary>
        /// Removes the single row with this TR_ID and reports success as a positive count from
        /// ExecuteSql.
        /// </summary>
        public bool Delete(string TR_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from Transaction_records ");
            builder.Append(" where TR_ID=@TR_ID ");
            SqlParameter[] newparams = new SqlParameter[] { new SqlParameter("@TR_ID", SqlDbType.NVarChar, 50) };
            newparams[0].Value = TR_ID;
            return (DbHelperSQL.ExecuteSql(builder.ToString(), newparams) > 0);
        }

        /// <summary>
        /// Deletes the rows whose TR_ID appears in TR_IDlist. DbHelperSQL.InParameters returns the
        /// text placed inside IN (...) and, through its out argument, the parameter array that text
        /// refers to, so both must come from the same call.
        /// </summary>
        public bool DeleteList(string TR_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from Transaction_records ");
            SqlParameter[] newparams;
            builder.Append(" where TR_ID in (" + DbHelperSQL.InParameters(TR_IDlist, out newparams) + ")  ");
            return (DbHelperSQL.ExecuteSql(builder.ToString(), newparams) > 0);
        }

        /// <summary>
        /// The top 1 clause keeps at most one row. With no match this method returns null, whereas
        /// DataRowToModel never returns null.
        /// </summary>
        public FENNEZA.Model.Transaction_records GetModel(string TR_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 TR_ID,User_ID,Tr_code,Tr_Money,Tr_State,TradeName,TradeNo,TradeStatus,Created_Date,Update_Date,OrderNumber from Transaction_records ");
            builder.Append(" where TR_ID=@TR_ID ");
            SqlParameter[] parameterValue = new SqlParameter[] { new SqlParameter("@TR_ID", SqlDbType.NVarChar, 50) };
            parameterValue[0].Value = TR_ID;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameterValue);
            return ((set.Tables[0].Rows.Count <= 0) ? null : this.DataRowToModel(set.Tables[0].Rows[0]));
        }

        /// <summary>
        /// Copies each column into a new model. A null row yields a model whose properties all keep
        /// their defaults, not null. Every column named below must exist in the row's table,
        /// because the DataRow indexer throws for an unknown column name.
        /// </summary>
        public FENNEZA.Model.Transaction_records DataRowToModel(DataRow row)
        {
            FENNEZA.Model.Transaction_records model = new FENNEZA.Model.Transaction_records();
            if (row != null)
            {
                // A SQL NULL arrives as DBNull.Value, which passes the null test and whose
                // ToString() is "", so NULL text columns become empty strings.
                if (row["TR_ID"] != null)
                {
                    model.TR_ID = row["TR_ID"].ToString();
                }
                if (row["User_ID"] != null)
                {
                    model.User_ID = row["User_ID"].ToString();
                }
                if (row["Tr_code"] != null)
                {
                    model.Tr_code = row["Tr_code"].ToString();
                }
                // For numeric and date columns, the empty-string test is what skips NULLs and
                // leaves the model's default in place, since parsing "" would throw.
                if ((row["Tr_Money"] != null) && (row["Tr_Money"].ToString() != ""))
                {
                    model.Tr_Money = decimal.Parse(row["Tr_Money"].ToString());
                }
                if ((row["Tr_State"] != null) && (row["Tr_State"].ToString() != ""))
                {
                    model.Tr_State = int.Parse(row["Tr_State"].ToString());
                }
                if (row["TradeName"] != null)
                {
                    model.TradeName = row["TradeName"].ToString();
                }
                if (row["TradeNo"] != null)
                {
                    model.TradeNo = row["TradeNo"].ToString();
                }
                if (row["TradeStatus"] != null)
                {
                    model.TradeStatus = row["TradeStatus"].ToString();
                }
                // The value makes a round trip through ToString and DateTime.Parse, both under the
                // current culture. Only what the default format prints survives: seconds are kept,
                // fractions of a second are not.
                if ((row["Created_Date"] != null) && (row["Created_Date"].ToString() != ""))
                {
                    model.Created_Date = DateTime.Parse(row["Created_Date"].ToString());
                }
                if ((row["Update_Date"] != null) && (row["Update_Date"].ToString() != ""))
                {
                    model.Update_Date = DateTime.Parse(row["Update_Date"].ToString());
                }
                if (row["OrderNumber"] != null)
                {
                    model.OrderNumber = row["OrderNumber"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere must not be null, because Trim is called on it. Pass "" or whitespace to get
        /// every row; any other text is appended verbatim after WHERE, such as "Tr_State=1".
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select TR_ID,User_ID,Tr_code,Tr_Money,Tr_State,TradeName,TradeNo,TradeStatus,Created_Date,Update_Date,OrderNumber ");
            builder.Append(" FROM Transaction_records ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// A Top of 0 or less omits the TOP clause and returns every matching row. filedOrder is
        /// always appended after ORDER BY; for example, Top 5 with an empty filter and
        /// "Created_Date desc" yields select top 5 ... FROM Transaction_records order by
        /// Created_Date desc.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" TR_ID,User_ID,Tr_code,Tr_Money,Tr_State,TradeName,TradeNo,TradeStatus,Created_Date,Update_Date,OrderNumber ");
            builder.Append(" FROM Transaction_records ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Returns 0 when GetSingle gives null; otherwise the count is converted with
        /// Convert.ToInt32.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM Transaction_records ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            object single = DbHelperSQL.GetSingle(builder.ToString());
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Numbers the filtered rows with ROW_NUMBER, which starts at 1, and keeps those whose
        /// number lies between startIndex and endIndex inclusive. For page 3 with 10 rows per page,
        /// pass 21 and 30.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby must not be null, because Trim runs before the IsNullOrEmpty test. Only the
            // first column gets the T. prefix, so "Created_Date desc" becomes order by
            // T.Created_Date desc. A blank value falls back to TR_ID descending.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.TR_ID desc");
            }
            // Each result row holds every table column plus Row, so DataRowToModel can read rows
            // from this DataSet.
            builder.Append(")AS Row, T.*  from Transaction_records T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
