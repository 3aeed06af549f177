/*
 * Forwards each add, update, delete and lookup for Goods_Type1 records unchanged to a data-access
 * object owned by the instance. Its only added logic converts the first result table of a filtered
 * query into a list of models.
 */
namespace FENNEZA.BLL
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class Goods_Type1
    {
        /// <summary>
        /// Created with the object and never replaced, so every call on one instance goes through
        /// the same data-access object.
        /// </summary>
        private readonly FENNEZA.DAL.Goods_Type1 dal = new FENNEZA.DAL.Goods_Type1();

        public Goods_Type1()
        {
        }

        public bool Add(FENNEZA.Model.Goods_Type1 model)
        {
            return this.dal.Add(model);
        }

        public bool Update(FENNEZA.Model.Goods_Type1 model)
        {
            return this.dal.Update(model);
        }

        public bool DeleteList(string GT1_IDlist)
        {
            return this.dal.DeleteList(GT1_IDlist);
        }

        public FENNEZA.Model.Goods_Type1 GetModel(string GT1_ID)
        {
            return this.dal.GetModel(GT1_ID);
        }

        public DataSet GetList(string strWhere)
        {
            return this.dal.GetList(strWhere);
        }

        public List<FENNEZA.Model.Goods_Type1> GetModelList(string strWhere)
        {
            DataSet set = this.dal.GetList(strWhere);
            return this.DataTableToList(set.Tables[0]);
        }

        /// <summary>
        /// Each row is converted by the data layer's own mapper, and rows it maps to null are
        /// skipped, so the list can be shorter than dt.Rows.Count. An empty table gives an empty
        /// list, never null.
        /// </summary>
        public List<FENNEZA.Model.Goods_Type1> DataTableToList(DataTable dt)
        {
            List<FENNEZA.Model.Goods_Type1> list = new List<FENNEZA.Model.Goods_Type1>();
            int count = dt.Rows.Count;
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    FENNEZA.Model.Goods_Type1 item = this.dal.DataRowToModel(dt.Rows[i]);
                    if (item != null)
                    {
                        list.Add(item);
                    }
                }
            }
            return list;
        }
    }
}
