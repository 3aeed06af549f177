/*
 * Business layer for collection records with only bulk delete, single lookup and filtered list.
 * Each call goes to the data layer unchanged, and GetList returns the DataSet as received.
 */
namespace FENNEZA.BLL
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class Collection_List
    {
        private readonly FENNEZA.DAL.Collection_List dal = new FENNEZA.DAL.Collection_List();

        public Collection_List()
        {
        }

        public bool DeleteList(string Collection_IDlist)
        {
            // The ID list string is passed through as is, in whatever format the data layer
            // expects.
            return this.dal.DeleteList(Collection_IDlist);
        }

        public FENNEZA.Model.Collection_List GetModel(string Collection_ID)
        {
            return this.dal.GetModel(Collection_ID);
        }

        public DataSet GetList(string strWhere)
        {
            return this.dal.GetList(strWhere);
        }
    }
}
