/*
 * Stores and reads Goods_List rows through DbHelperSQL: a parameterized insert, an update keyed on
 * Goods_ID, a delete over several IDs, a single-row lookup and a filtered list. Besides name,
 * image, description and unit, each row carries four columns, GT1_ID to GT4_ID, and all nine are
 * handled as text. DataRowToModel turns any row with these nine columns into a Goods_List model,
 * and both selects here name exactly those columns.
 */
namespace FENNEZA.DAL
{
    using FENNEZA.DBUtility;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class Goods_List
    {
        public Goods_List()
        {
        }

        /// <summary>
        /// The nine parameters are listed in the same order as the insert columns and filled by
        /// index. A new column therefore needs matching edits in the column list, the values list,
        /// the array and the assignments.
        /// </summary>
        public bool Add(FENNEZA.Model.Goods_List model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into Goods_List(");
            builder.Append("Goods_ID,GT1_ID,GT2_ID,GT3_ID,GT4_ID,Goods_Name,Goods_Image,Goods_Description,Goods_Unit)");
            builder.Append(" values (");
            builder.Append("@Goods_ID,@GT1_ID,@GT2_ID,@GT3_ID,@GT4_ID,@Goods_Name,@Goods_Image,@Goods_Description,@Goods_Unit)");
            // Goods_Description is sent as NText with no size, while the other text values are
            // NVarChar with sizes of 20, 50 or 100.
            SqlParameter[] newparams = new SqlParameter[] { new SqlParameter("@Goods_ID", SqlDbType.NVarChar, 50), new SqlParameter("@GT1_ID", SqlDbType.NVarChar, 50), new SqlParameter("@GT2_ID", SqlDbType.NVarChar, 50), new SqlParameter("@GT3_ID", SqlDbType.NVarChar, 50), new SqlParameter("@GT4_ID", SqlDbType.NVarChar, 50), new SqlParameter("@Goods_Name", SqlDbType.NVarChar, 100), new SqlParameter("@Goods_Image", SqlDbType.NVarChar, 100), new SqlParameter("@Goods_Description", SqlDbType.NText), new SqlParameter("@Goods_Unit", SqlDbType.NVarChar, 20) };
            newparams[0].Value = model.Goods_ID;
            newparams[1].Value = model.GT1_ID;
            newparams[2].Value = model.GT2_ID;
            newparams[3].Value = model.GT3_ID;
            newparams[4].Value = model.GT4_ID;
            newparams[5].Value = model.Goods_Name;
            newparams[6].Value = model.Goods_Image;
            newparams[7].Value = model.Goods_Description;
            newparams[8].Value = model.Goods_Unit;
            return (DbHelperSQL.ExecuteSql(builder.ToString(), newparams) > 0);
        }

        /// <summary>
        /// All eight non-key columns are set from the model in one statement. Goods_ID only selects
        /// the row and is never changed.
        /// </summary>
        public bool Update(FENNEZA.Model.Goods_List model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update Goods_List set ");
            builder.Append("GT1_ID=@GT1_ID,");
            builder.Append("GT2_ID=@GT2_ID,");
            builder.Append("GT3_ID=@GT3_ID,");
            builder.Append("GT4_ID=@GT4_ID,");
            builder.Append("Goods_Name=@Goods_Name,");
            builder.Append("Goods_Image=@Goods_Image,");
            builder.Append("Goods_Description=@Goods_Description,");
            builder.Append("Goods_Unit=@Goods_Unit");
            builder.Append(" where Goods_ID=@Goods_ID ");
            // Goods_ID moves from first place in Add to last place here. Names, not positions,
            // bind parameters to placeholders, but the index assignments below must follow this
            // array.
            SqlParameter[] newparams = new SqlParameter[] { new SqlParameter("@GT1_ID", SqlDbType.NVarChar, 50), new SqlParameter("@GT2_ID", SqlDbType.NVarChar, 50), new SqlParameter("@GT3_ID", SqlDbType.NVarChar, 50), new SqlParameter("@GT4_ID", SqlDbType.NVarChar, 50), new SqlParameter("@Goods_Name", SqlDbType.NVarChar, 100), new SqlParameter("@Goods_Image", SqlDbType.NVarChar, 100), new SqlParameter("@Goods_Description", SqlDbType.NText), new SqlParameter("@Goods_Unit", SqlDbType.NVarChar, 20), new SqlParameter("@Goods_ID", SqlDbType.NVarChar, 50) };
            newparams[0].Value = model.GT1_ID;
            newparams[1].Value = model.GT2_ID;
            newparams[2].Value = model.GT3_ID;
            newparams[3].Value = model.GT4_ID;
            newparams[4].Value = model.Goods_Name;
            newparams[5].Value = model.Goods_Image;
            newparams[6].Value = model.Goods_Description;
            newparams[7].Value = model.Goods_Unit;
            newparams[8].Value = model.Goods_ID;
            return (DbHelperSQL.ExecuteSql(builder.ToString(), newparams) > 0);
        }

        public bool DeleteList(string Goods_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from Goods_List ");
            SqlParameter[] newparams;
            // InParameters turns the ID list text into the placeholder text inside IN (...) and
            // into the parameters passed to ExecuteSql. The result is true only for a count above
            // zero.
            builder.Append(" where Goods_ID in (" + DbHelperSQL.InParameters(Goods_IDlist, out newparams) + ")  ");
            return (DbHelperSQL.ExecuteSql(builder.ToString(), newparams) > 0);
        }

        public FENNEZA.Model.Goods_List GetModel(string Goods_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 Goods_ID,GT1_ID,GT2_ID,GT3_ID,GT4_ID,Goods_Name,Goods_Image,Goods_Description,Goods_Unit from Goods_List ");
            builder.Append(" where Goods_ID=@Goods_ID ");
            SqlParameter[] parameterValue = new SqlParameter[] { new SqlParameter("@Goods_ID", SqlDbType.NVarChar, 50) };
            parameterValue[0].Value = Goods_ID;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameterValue);
            // Returns null when no row matches, and top 1 caps the result at one row.
            return ((set.Tables[0].Rows.Count <= 0) ? null : this.DataRowToModel(set.Tables[0].Rows[0]));
        }

        public FENNEZA.Model.Goods_List DataRowToModel(DataRow row)
        {
            // The model is created up front, so a null row still yields a model with all
            // properties at their defaults.
            FENNEZA.Model.Goods_List model = new FENNEZA.Model.Goods_List();
            if (row != null)
            {
                // Every column here is text, so each one needs only a null test. A database NULL
                // comes back as DBNull.Value, passes that test and becomes an empty string; for
                // example, a row with no image gives Goods_Image == "".
                if (row["Goods_ID"] != null)
                {
                    model.Goods_ID = row["Goods_ID"].ToString();
                }
                if (row["GT1_ID"] != null)
                {
                    model.GT1_ID = row["GT1_ID"].ToString();
                }
                if (row["GT2_ID"] != null)
                {
                    model.GT2_ID = row["GT2_ID"].ToString();
                }
                if (row["GT3_ID"] != null)
                {
                    model.GT3_ID = row["GT3_ID"].ToString();
                }
                if (row["GT4_ID"] != null)
                {
                    model.GT4_ID = row["GT4_ID"].ToString();
                }
                if (row["Goods_Name"] != null)
                {
                    model.Goods_Name = row["Goods_Name"].ToString();
                }
                if (row["Goods_Image"] != null)
                {
                    model.Goods_Image = row["Goods_Image"].ToString();
                }
                // Goods_Description, which is written as NText, is read back whole through
                // ToString like the shorter columns.
                if (row["Goods_Description"] != null)
                {
                    model.Goods_Description = row["Goods_Description"].ToString();
                }
                if (row["Goods_Unit"] != null)
                {
                    model.Goods_Unit = row["Goods_Unit"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select Goods_ID,GT1_ID,GT2_ID,GT3_ID,GT4_ID,Goods_Name,Goods_Image,Goods_Description,Goods_Unit ");
            builder.Append(" FROM Goods_List ");
            // Any non-blank strWhere is appended after WHERE exactly as given, so it must be valid
            // SQL over these columns. A blank one returns all rows, and null throws a
            // NullReferenceException on Trim.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
