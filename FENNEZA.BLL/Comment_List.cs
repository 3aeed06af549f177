/*
 * Business layer for comment records with only bulk delete, single lookup and filtered list. Each
 * call goes to the data layer unchanged.
 */
namespace FENNEZA.BLL
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class Comment_List
    {
        private readonly FENNEZA.DAL.Comment_List dal = new FENNEZA.DAL.Comment_List();

        public Comment_List()
        {
        }

        public bool DeleteList(string Comment_IDlist)
        {
            // The ID list string is passed through as is, in whatever format the data layer
            // expects.
            return this.dal.DeleteList(Comment_IDlist);
        }

        public FENNEZA.Model.Comment_List GetModel(string Comment_ID)
        {
            return this.dal.GetModel(Comment_ID);
        }

        public DataSet GetList(string strWhere)
        {
            return this.dal.GetList(strWhere);
        }
    }
}
