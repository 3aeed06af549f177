/*
 * Business layer for version records. Add, update, bulk delete, single lookup and filtered list
 * calls go to one data-access object unchanged. Nothing is mapped here: GetList returns the
 * DataSet exactly as received.
 */
namespace FENNEZA.BLL
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class APP_Version
    {
        private readonly FENNEZA.DAL.APP_Version dal = new FENNEZA.DAL.APP_Version();

        public APP_Version()
        {
        }

        public bool Add(FENNEZA.Model.APP_Version model)
        {
            return this.dal.Add(model);
        }

        public bool Update(FENNEZA.Model.APP_Version model)
        {
            return this.dal.Update(model);
        }

        public bool DeleteList(string Ver_IDlist)
        {
            // The ID list string is passed through as is. Its expected format is set by the data
            // layer.
            return this.dal.DeleteList(Ver_IDlist);
        }

        public FENNEZA.Model.APP_Version GetModel(string Ver_ID)
        {
            return this.dal.GetModel(Ver_ID);
        }

        public DataSet GetList(string strWhere)
        {
            return this.dal.GetList(strWhere);
        }
    }
}
