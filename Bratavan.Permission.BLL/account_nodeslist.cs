/*
 * Business layer for menu nodes. Each call is passed to one data-access object, and the DataSets
 * it returns are turned into lists of node models. Every list method goes through DataTableToList,
 * which uses the data layer's DataRowToModel, so rows are mapped to models in one place.
 */
using System.Collections.Generic;
using System.Data;

namespace Bratavan.Permission.BLL
{
    /// <summary>
    /// 菜单节点
    /// </summary>
    public class account_nodeslist
    {
        private readonly DAL.account_nodeslist dal = new DAL.account_nodeslist();

        public bool Add(Model.account_nodeslist model)
        {
            return dal.Add(model);
        }

        public bool Update(Model.account_nodeslist model)
        {
            return dal.Update(model);
        }

        public bool Delete(string NodeID)
        {
            return dal.Delete(NodeID);
        }

        public bool DeleteList(string NodeIDlist)
        {
            return dal.DeleteList(NodeIDlist);
        }

        public Model.account_nodeslist GetModel(string NodeID)
        {
            return dal.GetModel(NodeID);
        }

        public List<Model.account_nodeslist> GetModelList(string strWhere)
        {
            // Only the first table of the DataSet is read. Rows arrive in ascending OrderID
            // because the data layer sorts them that way.
            return DataTableToList(dal.GetList(strWhere).Tables[0]);
        }

        /// <summary>
        /// 用户所有角色的菜单
        /// </summary>
        public List<Model.account_nodeslist> GetUserNodes(string UserID)
        {
            // Returns the nodes reachable through any of the user's roles, with duplicates already
            // removed by the query. A user with no roles gets an empty list.
            return DataTableToList(dal.GetUserNodes(UserID).Tables[0]);
        }

        public List<Model.account_nodeslist> DataTableToList(DataTable dt)
        {
            List<Model.account_nodeslist> modelList = new List<Model.account_nodeslist>();
            // An empty table gives an empty list, never null.
            foreach (DataRow row in dt.Rows)
            {
                modelList.Add(dal.DataRowToModel(row));
            }
            return modelList;
        }
    }
}
