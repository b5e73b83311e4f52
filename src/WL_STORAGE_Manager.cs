/*
 * Handles storage records per company through WL_STORAGE_Service. CreateName is a company-level
 * call on the data layer. Add, Update and Delete change single records, GetModel and
 * GetModelByCache read one record, and the list methods return DataSets for filters, bounds and
 * counts. Most calls carry a CompanyID, but GetListS and GetListStorage take only a filter.
 * GetAllList is GetList with an empty filter.
 */
using System;
using System.Data;
using WL.Common;
using WL.DAL;
using WL.Model;

namespace WL.BLL
{
    /// <summary>
    /// 业务逻辑类WL_STORAGE_Manager 的摘要说明。
    /// </summary>
    public class WL_STORAGE_Manager
    {
        private readonly WL.DAL.WL_STORAGE_Service dal = new WL.DAL.WL_STORAGE_Service();
        public WL_STORAGE_Manager()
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
        public int Add(WL.Model.WL_STORAGE model, string CompanyID)
        {
            // Add returns the data layer's int, unlike Update and Delete, which return bool.
            return dal.Add(model, CompanyID);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(WL.Model.WL_STORAGE model, string CompanyID)
        {

            return dal.Update(model, CompanyID);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID, string CompanyID)
        {

            // Neither Update nor Delete clears the entry GetModelByCache may hold for this record,
            // so cached reads can lag until that entry expires.
            return dal.Delete(ID, CompanyID);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public WL.Model.WL_STORAGE GetModel(int ID, string CompanyID)
        {

            return dal.GetModel(ID, CompanyID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中。
        /// </summary>
        public WL.Model.WL_STORAGE GetModelByCache(int ID, string CompanyID)
        {

            // The key is the prefix, the company, a dash and the ID, so CompanyID "1" with ID 30
            // gives "WL_STORAGEModel_1-30".
            string CacheKey = "WL_STORAGEModel_" + CompanyID + "-" + ID;
            object objModel = WL.Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                objModel = dal.GetModel(ID, CompanyID);
                try
                {
                    // Null loads are returned but not cached. A found record is cached with an
                    // expiry "ModelCache" minutes from now, and any failure in that step is
                    // swallowed.
                    if (objModel != null)
                    {
                        int ModelCache = WL.Common.ConfigHelper.GetConfigInt("ModelCache");
                        WL.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            return (WL.Model.WL_STORAGE)objModel;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, string CompanyID)
        {
            return dal.GetList(strWhere, CompanyID);
        }

        /// <summary>
        /// 获得入库库存统计-带有上下限
        /// </summary>
        public DataSet GetListOnCount(string strWhere, string CompanyID)
        {
            // GetListOnCount and GetListOutCount take the same filter and company; they differ
            // only in which data-layer query they call.
            return dal.GetListOnCount(strWhere, CompanyID);
        }

        /// <summary>
        /// 获得出库统计-带有上下限
        /// </summary>
        public DataSet GetListOutCount(string strWhere, string CompanyID)
        {
            return dal.GetListOutCount(strWhere, CompanyID);
        }

        /// <summary>
        /// 仓库管理(带有分页)
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="began"></param>
        /// <param name="end"></param>
        /// <param name="CompanyID"></param>
        /// <returns></returns>
        public DataSet GetListPaging(string strWhere, string began, string end, string CompanyID)
        {
            // began and end are passed on as strings without checks.
            return dal.GetListPaging(strWhere, began, end, CompanyID);

        }

        /// <summary>
        /// 下拉框
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="CompanyID"></param>
        /// <returns></returns>
        public DataSet GetListType(string strWhere, string CompanyID)
        {
            return dal.GetListType(strWhere, CompanyID);
        }

        /// <summary>
        /// 只读仓库信息
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetListS(string strWhere)
        {
            // No CompanyID is passed, so this layer adds no company restriction to the result.
            return dal.GetListS(strWhere);
        }

        /// <summary>
        /// 入库查询
        /// </summary>
        public DataSet GetListStorage(string strWhere)
        {
            // Like GetListS, this takes only a filter and adds no company restriction in this
            // layer.
            return dal.GetListStorage(strWhere);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList(string CompanyID)
        {
            return GetList("", CompanyID);
        }
        #endregion  BasicMethod
    }
}
