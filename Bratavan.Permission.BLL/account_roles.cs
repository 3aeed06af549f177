/*
 * Business layer for roles. It forwards create, update, delete and query calls to the data layer
 * and maps result tables into role models. Deleting a role, singly or in bulk, also removes its
 * menu and user grants in the data layer.
 */
using System.Collections.Generic;
using System.Data;

namespace Bratavan.Permission.BLL
{
    /// <summary>
    /// 角色
    /// </summary>
    public class account_roles
    {
        private readonly DAL.account_roles dal = new DAL.account_roles();

        public bool Add(Model.account_roles model)
        {
            return dal.Add(model);
        }

        public bool Update(Model.account_roles model)
        {
            return dal.Update(model);
        }

        public bool Delete(string RoleID)
        {
            return dal.Delete(RoleID);
        }

        public bool DeleteList(string RoleIDlist)
        {
            return dal.DeleteList(RoleIDlist);
        }

        public Model.account_roles GetModel(string RoleID)
        {
            return dal.GetModel(RoleID);
        }

        public DataSet GetList(string strWhere)
        {
            // Returns the raw DataSet with rows ordered by RoleName. strWhere becomes the SQL
            // condition, and an empty or blank string selects every role.
            return dal.GetList(strWhere);
        }

        public List<Model.account_roles> GetModelList(string strWhere)
        {
            return DataTableToList(dal.GetList(strWhere).Tables[0]);
        }

        /// <summary>
        /// Public so that other business classes can map tables with role columns. The user-role
        /// class uses it for its joined query.
        /// </summary>
        public List<Model.account_roles> DataTableToList(DataTable dt)
        {
            List<Model.account_roles> modelList = new List<Model.account_roles>();
            foreach (DataRow row in dt.Rows)
            {
                modelList.Add(dal.DataRowToModel(row));
            }
            return modelList;
        }
    }
}
