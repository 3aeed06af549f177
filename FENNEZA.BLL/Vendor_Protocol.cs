/*
 * Forwards adds, updates and single lookups of Vendor_Protocol records to its own data-access
 * object. It builds model lists by mapping the rows of the first table that the data layer's
 * filtered query returns.
 */
namespace FENNEZA.BLL
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class Vendor_Protocol
    {
        private readonly FENNEZA.DAL.Vendor_Protocol dal = new FENNEZA.DAL.Vendor_Protocol();

        public Vendor_Protocol()
        {
        }

        public bool Add(FENNEZA.Model.Vendor_Protocol model)
        {
            return this.dal.Add(model);
        }

        public bool Update(FENNEZA.Model.Vendor_Protocol model)
        {
            return this.dal.Update(model);
        }

        public FENNEZA.Model.Vendor_Protocol GetModel(string Ptl_ID)
        {
            return this.dal.GetModel(Ptl_ID);
        }

        /// <summary>
        /// Calls the data layer's GetList directly, since this class has no GetList of its own,
        /// then maps table zero of the result.
        /// </summary>
        public List<FENNEZA.Model.Vendor_Protocol> GetModelList(string strWhere)
        {
            DataSet set = this.dal.GetList(strWhere);
            return this.DataTableToList(set.Tables[0]);
        }

        /// <summary>
        /// Rows mapped to null are left out, and zero rows yield an empty list.
        /// </summary>
        public List<FENNEZA.Model.Vendor_Protocol> DataTableToList(DataTable dt)
        {
            List<FENNEZA.Model.Vendor_Protocol> list = new List<FENNEZA.Model.Vendor_Protocol>();
            int count = dt.Rows.Count;
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    FENNEZA.Model.Vendor_Protocol item = this.dal.DataRowToModel(dt.Rows[i]);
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
