/*
 * Data access for account_rolenodes, the table linking roles to menu nodes. It offers a select, a
 * delete and inserts keyed by RoleID. AddRoleNodes runs one insert statement per pair instead of a
 * batch.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using FENNEZA.DBUtility;

namespace Bratavan.Permission.DAL
{
    /// <summary>
    /// 数据访问类:account_rolenodes
    /// </summary>
    public class account_rolenodes
    {
        public DataSet GetRoleNodes(string RoleID)
        {
            SqlParameter[] parameters = { new SqlParameter("@RoleID", SqlDbType.NVarChar, 50) };
            parameters[0].Value = RoleID;
            // Selects only RoleID and NodeID, the two columns DataRowToModel reads.
            return DbHelperSQL.Query("select RoleID,NodeID from account_rolenodes where RoleID=@RoleID ", parameters);
        }

        public bool DeleteByRoleID(string RoleID)
        {
            SqlParameter[] parameters = { new SqlParameter("@RoleID", SqlDbType.NVarChar, 50) };
            parameters[0].Value = RoleID;
            // Returns false when the role had no grants, because no row is deleted in that case.
            return DbHelperSQL.ExecuteSql("delete from account_rolenodes where RoleID=@RoleID ", parameters) > 0;
        }

        public bool AddRoleNodes(List<Model.account_rolenodes> list)
        {
            // Starts true, so an empty list returns true without touching the database.
            bool ok = true;
            foreach (Model.account_rolenodes model in list)
            {
                SqlParameter[] parameters = { new SqlParameter("@RoleID", SqlDbType.NVarChar, 50), new SqlParameter("@NodeID", SqlDbType.NVarChar, 50) };
                parameters[0].Value = model.RoleID;
                parameters[1].Value = model.NodeID;
                // With &=, the loop keeps going after an insert returns zero. For three pairs
                // where the second returns zero, the third is still tried and the method returns
                // false.
                ok &= DbHelperSQL.ExecuteSql("insert into account_rolenodes(RoleID,NodeID) values (@RoleID,@NodeID)", parameters) > 0;
            }
            return ok;
        }

        public Model.account_rolenodes DataRowToModel(DataRow row)
        {
            // A null row yields an empty model.
            Model.account_rolenodes model = new Model.account_rolenodes();
            if (row != null)
            {
                model.RoleID = row["RoleID"].ToString();
                model.NodeID = row["NodeID"].ToString();
            }
            return model;
        }
    }
}
