/*
 * Reads and deletes rows of Order_List through DbHelperSQL, turning each row into a
 * FENNEZA.Model.Order_List. GetModel fetches one order by Order_ID and hands it to DataRowToModel,
 * and GetList returns the same 21 columns as a DataSet so callers can bind it or convert rows
 * themselves. DeleteList removes a set of orders by key. Every call opens its own connection, so a
 * GetModel followed by DeleteList runs as two separate operations with no transaction between
 * them.
 */
namespace FENNEZA.DAL
{
    using FENNEZA.DBUtility;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class Order_List
    {
        public Order_List()
        {
        }

        public bool DeleteList(string Order_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from Order_List ");
            SqlParameter[] newparams;
            builder.Append(" where Order_ID in (" + DbHelperSQL.InParameters(Order_IDlist, out newparams) + ")  ");
            return (DbHelperSQL.ExecuteSql(builder.ToString(), newparams) > 0);
        }

        /// <summary>
        /// Looks up one order by key and returns null when none exists. The selected column list
        /// must keep every column DataRowToModel reads, or its indexer throws.
        /// </summary>
        public FENNEZA.Model.Order_List GetModel(string Order_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 Order_ID,Buyer,Vendor_ID,Order_Code,Created_Date,Delivery_Type,Delivery_Name,Delivery_Phone,Delivery_Address,Receive_PreReceiveDateTimeFrom,Receive_PreReceiveDateTimeTo,Vender_GetGoodsDateFrom,Vender_GetGoodsDateTo,Pay_Type,Pay_Status,Order_Status,Goods_Money,Delivery_Money,Pay_Date,Receive_Date,Closed_Date from Order_List ");
            builder.Append(" where Order_ID=@Order_ID ");
            SqlParameter[] parameterValue = new SqlParameter[] { new SqlParameter("@Order_ID", SqlDbType.NVarChar, 50) };
            parameterValue[0].Value = Order_ID;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameterValue);
            return ((set.Tables[0].Rows.Count <= 0) ? null : this.DataRowToModel(set.Tables[0].Rows[0]));
        }

        /// <summary>
        /// Builds a model field by field. Text columns are copied with ToString, while numbers,
        /// money and dates are turned into text and parsed back with the current culture, e.g. a
        /// Pay_Status of 2 becomes "2" and then 2. A database NULL arrives as DBNull, whose text is
        /// empty: for typed fields the != "" guard then skips the parse, so the property keeps the
        /// value the new model starts with, whereas a NULL text column is stored as an empty
        /// string.
        /// </summary>
        public FENNEZA.Model.Order_List DataRowToModel(DataRow row)
        {
            FENNEZA.Model.Order_List model = new FENNEZA.Model.Order_List();
            if (row != null)
            {
                if (row["Order_ID"] != null)
                {
                    model.Order_ID = row["Order_ID"].ToString();
                }
                if (row["Buyer"] != null)
                {
                    model.Buyer = row["Buyer"].ToString();
                }
                if (row["Vendor_ID"] != null)
                {
                    model.Vendor_ID = row["Vendor_ID"].ToString();
                }
                if (row["Order_Code"] != null)
                {
                    model.Order_Code = row["Order_Code"].ToString();
                }
                // A non-empty date text that the current culture cannot read makes DateTime.Parse
                // throw FormatException, which aborts the whole conversion.
                if ((row["Created_Date"] != null) && (row["Created_Date"].ToString() != ""))
                {
                    model.Created_Date = DateTime.Parse(row["Created_Date"].ToString());
                }
                // Delivery_Type, Pay_Type, Pay_Status and Order_Status go through int.Parse, so a
                // stored value outside the int range throws OverflowException.
                if ((row["Delivery_Type"] != null) && (row["Delivery_Type"].ToString() != ""))
                {
                    model.Delivery_Type = int.Parse(row["Delivery_Type"].ToString());
                }
                if (row["Delivery_Name"] != null)
                {
                    model.Delivery_Name = row["Delivery_Name"].ToString();
                }
                if (row["Delivery_Phone"] != null)
                {
                    model.Delivery_Phone = row["Delivery_Phone"].ToString();
                }
                if (row["Delivery_Address"] != null)
                {
                    model.Delivery_Address = row["Delivery_Address"].ToString();
                }
                if ((row["Receive_PreReceiveDateTimeFrom"] != null) && (row["Receive_PreReceiveDateTimeFrom"].ToString() != ""))
                {
                    model.Receive_PreReceiveDateTimeFrom = DateTime.Parse(row["Receive_PreReceiveDateTimeFrom"].ToString());
                }
                if ((row["Receive_PreReceiveDateTimeTo"] != null) && (row["Receive_PreReceiveDateTimeTo"].ToString() != ""))
                {
                    model.Receive_PreReceiveDateTimeTo = DateTime.Parse(row["Receive_PreReceiveDateTimeTo"].ToString());
                }
                if ((row["Vender_GetGoodsDateFrom"] != null) && (row["Vender_GetGoodsDateFrom"].ToString() != ""))
                {
                    model.Vender_GetGoodsDateFrom = DateTime.Parse(row["Vender_GetGoodsDateFrom"].ToString());
                }
                if ((row["Vender_GetGoodsDateTo"] != null) && (row["Vender_GetGoodsDateTo"].ToString() != ""))
                {
                    model.Vender_GetGoodsDateTo = DateTime.Parse(row["Vender_GetGoodsDateTo"].ToString());
                }
                if ((row["Pay_Type"] != null) && (row["Pay_Type"].ToString() != ""))
                {
                    model.Pay_Type = int.Parse(row["Pay_Type"].ToString());
                }
                if ((row["Pay_Status"] != null) && (row["Pay_Status"].ToString() != ""))
                {
                    model.Pay_Status = int.Parse(row["Pay_Status"].ToString());
                }
                if ((row["Order_Status"] != null) && (row["Order_Status"].ToString() != ""))
                {
                    model.Order_Status = int.Parse(row["Order_Status"].ToString());
                }
                // Goods_Money and Delivery_Money are parsed as decimal, so an amount such as 12.50
                // keeps its exact digits instead of becoming a binary double.
                if ((row["Goods_Money"] != null) && (row["Goods_Money"].ToString() != ""))
                {
                    model.Goods_Money = decimal.Parse(row["Goods_Money"].ToString());
                }
                if ((row["Delivery_Money"] != null) && (row["Delivery_Money"].ToString() != ""))
                {
                    model.Delivery_Money = decimal.Parse(row["Delivery_Money"].ToString());
                }
                if ((row["Pay_Date"] != null) && (row["Pay_Date"].ToString() != ""))
                {
                    model.Pay_Date = DateTime.Parse(row["Pay_Date"].ToString());
                }
                if ((row["Receive_Date"] != null) && (row["Receive_Date"].ToString() != ""))
                {
                    model.Receive_Date = DateTime.Parse(row["Receive_Date"].ToString());
                }
                if ((row["Closed_Date"] != null) && (row["Closed_Date"].ToString() != ""))
                {
                    model.Closed_Date = DateTime.Parse(row["Closed_Date"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns every order, or those matching strWhere, which is pasted after "where" as
        /// written. No order by is added, so row order is whatever the database returns, and
        /// strWhere must be non-null because it is trimmed.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select Order_ID,Buyer,Vendor_ID,Order_Code,Created_Date,Delivery_Type,Delivery_Name,Delivery_Phone,Delivery_Address,Receive_PreReceiveDateTimeFrom,Receive_PreReceiveDateTimeTo,Vender_GetGoodsDateFrom,Vender_GetGoodsDateTo,Pay_Type,Pay_Status,Order_Status,Goods_Money,Delivery_Money,Pay_Date,Receive_Date,Closed_Date ");
            builder.Append(" FROM Order_List ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
