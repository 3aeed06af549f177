/*
 * Exposes deletion and filtered listing of UserList records, passing each argument unchanged to a
 * data-access object that every instance creates and keeps for itself.
 */
namespace FENNEZA.BLL
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class UserList
    {
        private readonly FENNEZA.DAL.UserList dal = new FENNEZA.DAL.UserList();

        public UserList()
        {
        }

        public bool DeleteList(string User_IDlist)
        {
            return this.dal.DeleteList(User_IDlist);
        }

        public DataSet GetList(string strWhere)
        {
            return this.dal.GetList(strWhere);
        }
    }
}
