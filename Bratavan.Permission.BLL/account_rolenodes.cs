/*
 * Business layer for role-to-menu grants. It reads a role's grants as models and forwards delete
 * and bulk-insert calls. To replace a role's grants, call DeleteByRoleID and then AddRoleNodes,
 * because the insert path only adds rows.
 */
using System.Collections.Generic;
using System.Data;

namespace Bratavan.Permission.BLL
{
    /// <summary>
    /// 角色菜单
    /// </summary>
    public class account_rolenodes
    {
        private readonly DAL.account_rolenodes dal = new DAL.account_rolenodes();

        public List<Model.account_rolenodes> GetRoleNodes(string RoleID)
        {
            List<Model.account_rolenodes> modelList = new List<Model.account_rolenodes>();
            // Maps each row of the first table directly, without a DataTableToList helper. A role
            // with no rows gives an empty list.
            foreach (DataRow row in dal.GetRoleNodes(RoleID).Tables[0].Rows)
            {
                modelList.Add(dal.DataRowToModel(row));
            }
            return modelList;
        }

        public bool DeleteByRoleID(string RoleID)
        {
            return dal.DeleteByRoleID(RoleID);
        }

        public bool AddRoleNodes(List<Model.account_rolenodes> list)
        {
            return dal.AddRoleNodes(list);
        }
    }
}
