/*
 * Handles product records per company through WL_PRODUCT_Service. Writes and most reads take a
 * CompanyID and pass it on unchanged, but GetLists takes only a filter. GetModelByCache caches
 * loaded products under keys that combine company and ID, and GetAllList calls GetList with an
 * empty filter. Add returns the data layer's int result, while Update and Delete return bool.
 */
using System;
using System.Data;
using WL.Common;
using WL.DAL;
using WL.Model;

namespace WL.BLL
{
    /// <summary>
    /// 业务逻辑类WL_PRODUCT_Manager 的摘要说明。
    /// </summary>
    public class WL_PRODUCT_Manager
    {
        private readonly WL.DAL.WL_PRODUCT_Service dal = new WL.DAL.WL_PRODUCT_Service();
        public WL_PRODUCT_Manager()
        { }

        #region BasicMethod




        /// <summary>
        /// 添加联合主键
        /// </summary>
        public bool CreateName(string CompanyID)
        {
            return dal.CreateName(CompanyID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(WL.Model.WL_PRODUCT model, string CompanyID)
        {
            return dal.Add(model, CompanyID);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(WL.Model.WL_PRODUCT model, string CompanyID)
        {

            return dal.Update(model, CompanyID);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID, string CompanyID)
        {

            // Update and Delete leave any cached product in place until its entry expires.
            return dal.Delete(ID, CompanyID);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public WL.Model.WL_PRODUCT GetModel(int ID, string CompanyID)
        {

            return dal.GetModel(ID, CompanyID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中。
        /// </summary>
        public WL.Model.WL_PRODUCT GetModelByCache(int ID, string CompanyID)
        {

            // The key is the prefix, the company, a dash and the ID, so CompanyID "3" with ID 21
            // gives "WL_PRODUCTModel_3-21".
            string CacheKey = "WL_PRODUCTModel_" + CompanyID + "-" + ID;
            object objModel = WL.Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                objModel = dal.GetModel(ID, CompanyID);
                try
                {
                    if (objModel != null)
                    {
                        // The lifetime in minutes comes from the "ModelCache" setting. Exceptions
                        // from the read or from SetCache are caught and dropped, and only non-null
                        // models get this far.
                        int ModelCache = WL.Common.ConfigHelper.GetConfigInt("ModelCache");
                        WL.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            return (WL.Model.WL_PRODUCT)objModel;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, string CompanyID)
        {
            return dal.GetList(strWhere, CompanyID);
        }

        /// <summary>
        /// 获得数据列表(商品管理界面)
        /// </summary>
        public DataSet GetListPaging(string strWhere, string began, string end, string CompanyID)
        {
            // began and end pass through as strings, with no checks in this layer.
            return dal.GetListPaging(strWhere, began, end, CompanyID);
        }


        /// <summary>
        /// Takes the same arguments as GetList but is served by the data layer's separate
        /// GetListType query.
        /// </summary>
        public DataSet GetListType(string strWhere, string CompanyID)
        {
            return dal.GetListType(strWhere, CompanyID);
        }

        public DataSet GetAllList(string CompanyID)
        {
            return GetList("", CompanyID);
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetLists(string strWhere)
        {
            // This is the only read here with no CompanyID, so nothing in this layer restricts the
            // result to one company.
            return dal.GetLists(strWhere);
        }



        /// <summary>
        /// 获得数据列表(商品管理界面)
        /// </summary>
        public DataSet GetListCount(string strWhere, string CompanyID)
        {
            // Takes the filter of GetListPaging without the bounds and is served by a separate
            // data-layer query.
            return dal.GetListCount(strWhere, CompanyID);
        }


        /// <summary>
        ///出库产品编码
        /// </summary>
        public DataSet GetListProduct(string strWhere, string CompanyID)
        {
            return dal.GetListProduct(strWhere, CompanyID);
        }
        #endregion  BasicMethod
    }
}
