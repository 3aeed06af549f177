/*
 * Exposes only delete, single-record lookup and filtered listing of Order_List records, each
 * passed unchanged to a data-access object that every instance creates for itself.
 */
namespace FENNEZA.BLL
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class Order_List
    {
        private readonly FENNEZA.DAL.Order_List dal = new FENNEZA.DAL.Order_List();

        public Order_List()
        {
        }

        public bool DeleteList(string Order_IDlist)
        {
            return this.dal.DeleteList(Order_IDlist);
        }

        public FENNEZA.Model.Order_List GetModel(string Order_ID)
        {
            return this.dal.GetModel(Order_ID);
        }

        public DataSet GetList(string strWhere)
        {
            return this.dal.GetList(strWhere);
        }
    }
}
