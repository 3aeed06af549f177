/*
 * Business layer for operator accounts: login, create, update, delete and lookup, each forwarded
 * unchanged to the data layer. Login and GetModel return null when no row matches. GetList returns
 * a DataSet that has no password column.
 */
using System.Data;

namespace Bratavan.Permission.BLL
{
    /// <summary>
    /// 系统操作员
    /// </summary>
    public class account_userlist
    {
        private readonly DAL.account_userlist dal = new DAL.account_userlist();

        /// <summary>
        /// 登录,失败返回null
        /// </summary>
        public Model.account_userlist Login(string userName, string pwd)
        {
            return dal.Login(userName, pwd);
        }

        public bool Add(Model.account_userlist model)
        {
            return dal.Add(model);
        }

        public bool Update(Model.account_userlist model)
        {
            return dal.Update(model);
        }

        public bool Delete(string UserID)
        {
            // The data layer removes the user's role assignments before removing the account row.
            return dal.Delete(UserID);
        }

        public bool DeleteList(string UserIDlist)
        {
            return dal.DeleteList(UserIDlist);
        }

        public Model.account_userlist GetModel(string UserID)
        {
            return dal.GetModel(UserID);
        }

        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
    }
}
