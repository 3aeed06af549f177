/*
 * Business layer for feedback records with only bulk delete, single lookup and filtered list. Each
 * call goes to the data layer unchanged.
 */
namespace FENNEZA.BLL
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class FeedBack
    {
        private readonly FENNEZA.DAL.FeedBack dal = new FENNEZA.DAL.FeedBack();

        public FeedBack()
        {
        }

        public bool DeleteList(string FB_IDlist)
        {
            // The ID list string is passed through as is, in whatever format the data layer
            // expects.
            return this.dal.DeleteList(FB_IDlist);
        }

        public FENNEZA.Model.FeedBack GetModel(string FB_ID)
        {
            return this.dal.GetModel(FB_ID);
        }

        public DataSet GetList(string strWhere)
        {
            return this.dal.GetList(strWhere);
        }
    }
}
