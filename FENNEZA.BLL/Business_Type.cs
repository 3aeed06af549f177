/*
 * Business layer for business types. It forwards create, update, delete and query calls to the
 * data layer and adds list mapping on top. GetModelList and GetAllList both build on GetList.
 * DataTableToList turns the first table into models through the data layer's DataRowToModel.
 */
namespace FENNEZA.BLL
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class Business_Type
    {
        private readonly FENNEZA.DAL.Business_Type dal = new FENNEZA.DAL.Business_Type();

        public Business_Type()
        {
        }

        public bool Add(FENNEZA.Model.Business_Type model)
        {
            return this.dal.Add(model);
        }

        public bool Update(FENNEZA.Model.Business_Type model)
        {
            return this.dal.Update(model);
        }

        public bool DeleteList(string B_TypeIDlist)
        {
            return this.dal.DeleteList(B_TypeIDlist);
        }

        public FENNEZA.Model.Business_Type GetModel(string B_TypeID)
        {
            return this.dal.GetModel(B_TypeID);
        }

        public DataSet GetList(string strWhere)
        {
            return this.dal.GetList(strWhere);
        }

        public List<FENNEZA.Model.Business_Type> GetModelList(string strWhere)
        {
            DataSet set = this.dal.GetList(strWhere);
            // Only the first table of the DataSet is mapped.
            return this.DataTableToList(set.Tables[0]);
        }

        public List<FENNEZA.Model.Business_Type> DataTableToList(DataTable dt)
        {
            List<FENNEZA.Model.Business_Type> list = new List<FENNEZA.Model.Business_Type>();
            // The count is read once. The if only guards the loop, which would not run at zero
            // anyway, so an empty table returns an empty list.
            int count = dt.Rows.Count;
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    FENNEZA.Model.Business_Type item = this.dal.DataRowToModel(dt.Rows[i]);
                    // Rows that the data layer maps to null are skipped, so the list can be
                    // shorter than the table.
                    if (item != null)
                    {
                        list.Add(item);
                    }
                }
            }
            return list;
        }

        public DataSet GetAllList()
        {
            // Calls GetList with an empty filter string; the result depends on how the data layer
            // handles that.
            return this.GetList("");
        }
    }
}
