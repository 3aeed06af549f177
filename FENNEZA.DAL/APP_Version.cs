/*
 * Reads and writes APP_Version rows through DbHelperSQL with a parameterized insert, an update, a
 * multi-key delete and a single-key select, and turns result rows into APP_Version models.
 * GetModel and callers of GetList share DataRowToModel, so the column list in both selects must
 * name every column that method reads. Each write returns true only when ExecuteSql reports a
 * count above zero.
 */
namespace FENNEZA.DAL
{
    using FENNEZA.DBUtility;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class APP_Version
    {
        public APP_Version()
        {
        }

        /// <summary>
        /// Each parameter's name matches a placeholder in the SQL text, and its value is set by
        /// array index. Adding a column therefore means extending the column list, the values list,
        /// the array and the index assignments together.
        /// </summary>
        public bool Add(FENNEZA.Model.APP_Version model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into APP_Version(");
            builder.Append("Ver_ID,Version_Number,APP_Type,DownLoad_Path,Created_Date,NewVersion)");
            builder.Append(" values (");
            builder.Append("@Ver_ID,@Version_Number,@APP_Type,@DownLoad_Path,@Created_Date,@NewVersion)");
            SqlParameter[] newparams = new SqlParameter[] { new SqlParameter("@Ver_ID", SqlDbType.NVarChar, 50), new SqlParameter("@Version_Number", SqlDbType.NVarChar, 50), new SqlParameter("@APP_Type", SqlDbType.Int, 4), new SqlParameter("@DownLoad_Path", SqlDbType.NVarChar, 200), new SqlParameter("@Created_Date", SqlDbType.DateTime), new SqlParameter("@NewVersion", SqlDbType.Int, 4) };
            newparams[0].Value = model.Ver_ID;
            newparams[1].Value = model.Version_Number;
            newparams[2].Value = model.APP_Type;
            newparams[3].Value = model.DownLoad_Path;
            newparams[4].Value = model.Created_Date;
            newparams[5].Value = model.NewVersion;
            return (DbHelperSQL.ExecuteSql(builder.ToString(), newparams) > 0);
        }

        public bool Update(FENNEZA.Model.APP_Version model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update APP_Version set ");
            builder.Append("Version_Number=@Version_Number,");
            builder.Append("APP_Type=@APP_Type,");
            builder.Append("DownLoad_Path=@DownLoad_Path,");
            builder.Append("Created_Date=@Created_Date,");
            builder.Append("NewVersion=@NewVersion");
            builder.Append(" where Ver_ID=@Ver_ID ");
            // Ver_ID is last here but first in Add. Parameters bind to placeholders by name, so
            // only the index assignments below must follow this array's order.
            SqlParameter[] newparams = new SqlParameter[] { new SqlParameter("@Version_Number", SqlDbType.NVarChar, 50), new SqlParameter("@APP_Type", SqlDbType.Int, 4), new SqlParameter("@DownLoad_Path", SqlDbType.NVarChar, 200), new SqlParameter("@Created_Date", SqlDbType.DateTime), new SqlParameter("@NewVersion", SqlDbType.Int, 4), new SqlParameter("@Ver_ID", SqlDbType.NVarChar, 50) };
            newparams[0].Value = model.Version_Number;
            newparams[1].Value = model.APP_Type;
            newparams[2].Value = model.DownLoad_Path;
            newparams[3].Value = model.Created_Date;
            newparams[4].Value = model.NewVersion;
            newparams[5].Value = model.Ver_ID;
            return (DbHelperSQL.ExecuteSql(builder.ToString(), newparams) > 0);
        }

        public bool DeleteList(string Ver_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from APP_Version ");
            SqlParameter[] newparams;
            // InParameters takes the raw ID list text and returns the placeholder text that fills
            // the IN list. It hands back the matching parameters through newparams, and ExecuteSql
            // then receives them.
            builder.Append(" where Ver_ID in (" + DbHelperSQL.InParameters(Ver_IDlist, out newparams) + ")  ");
            return (DbHelperSQL.ExecuteSql(builder.ToString(), newparams) > 0);
        }

        public FENNEZA.Model.APP_Version GetModel(string Ver_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 Ver_ID,Version_Number,APP_Type,DownLoad_Path,Created_Date,NewVersion from APP_Version ");
            builder.Append(" where Ver_ID=@Ver_ID ");
            SqlParameter[] parameterValue = new SqlParameter[] { new SqlParameter("@Ver_ID", SqlDbType.NVarChar, 50) };
            parameterValue[0].Value = Ver_ID;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameterValue);
            // A missing ID yields null rather than an empty model, and top 1 keeps the result to
            // at most one row even if Ver_ID repeats.
            return ((set.Tables[0].Rows.Count <= 0) ? null : this.DataRowToModel(set.Tables[0].Rows[0]));
        }

        /// <summary>
        /// A null row gives a model with every property left at its default.
        /// </summary>
        public FENNEZA.Model.APP_Version DataRowToModel(DataRow row)
        {
            FENNEZA.Model.APP_Version model = new FENNEZA.Model.APP_Version();
            if (row != null)
            {
                // A DataRow returns DBNull.Value, not null, for a database NULL. This test
                // therefore passes for it, and the text column becomes an empty string because
                // DBNull.ToString() gives "".
                if (row["Ver_ID"] != null)
                {
                    model.Ver_ID = row["Ver_ID"].ToString();
                }
                if (row["Version_Number"] != null)
                {
                    model.Version_Number = row["Version_Number"].ToString();
                }
                // For numeric and date columns, the empty-string test is what skips a NULL.
                // Without it, a NULL APP_Type would reach int.Parse("") and throw a
                // FormatException.
                if ((row["APP_Type"] != null) && (row["APP_Type"].ToString() != ""))
                {
                    model.APP_Type = int.Parse(row["APP_Type"].ToString());
                }
                if (row["DownLoad_Path"] != null)
                {
                    model.DownLoad_Path = row["DownLoad_Path"].ToString();
                }
                if ((row["Created_Date"] != null) && (row["Created_Date"].ToString() != ""))
                {
                    model.Created_Date = DateTime.Parse(row["Created_Date"].ToString());
                }
                if ((row["NewVersion"] != null) && (row["NewVersion"].ToString() != ""))
                {
                    model.NewVersion = int.Parse(row["NewVersion"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended verbatim after WHERE. An empty or whitespace-only string returns
        /// the whole table, and null throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select Ver_ID,Version_Number,APP_Type,DownLoad_Path,Created_Date,NewVersion ");
            builder.Append(" FROM APP_Version ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
