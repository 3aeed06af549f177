/*
 * Business layer for goods records. Add, update, bulk delete, single lookup and filtered list
 * calls go to one data-access object unchanged. Nothing is mapped here: GetList returns the
 * DataSet exactly as received.
 */
namespace FENNEZA.BLL
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class Goods_List
    {
        private readonly FENNEZA.DAL.Goods_List dal = new FENNEZA.DAL.Goods_List();

        public Goods_List()
        {
        }

        public bool Add(FENNEZA.Model.Goods_List model)
        {
            return this.dal.Add(model);
        }

        public bool Update(FENNEZA.Model.Goods_List model)
        {
            return this.dal.Update(model);
        }

        public bool DeleteList(string Goods_IDlist)
        {
            // The ID list string is passed through as is. Its expected format is set by the data
            // layer.
            return this.dal.DeleteList(Goods_IDlist);
        }

        public FENNEZA.Model.Goods_List GetModel(string Goods_ID)
        {
            return this.dal.GetModel(Goods_ID);
        }

        public DataSet GetList(string strWhere)
        {
            return this.dal.GetList(strWhere);
        }
    }
}
