/*
 * Handles package records for one company per call, with each method handing its arguments to a
 * single WL_PACK_Service instance and returning its result unchanged. Add here returns bool, not a
 * new ID. GetModelByCache keeps loaded packages in the shared cache under company-specific keys,
 * and none of the write methods touch that cache. GetAllList reuses GetList with an empty filter.
 * GetListPagingCount takes the same filter and company as GetListPaging but without the bounds.
 */
using System;
using System.Data;
using WL.Common;
using WL.DAL;
using WL.Model;

namespace WL.BLL
{
    /// <summary>
    /// 业务逻辑类WL_PACK_Manager 的摘要说明。
    /// </summary>
    public class WL_PACK_Manager
    {
        private readonly WL.DAL.WL_PACK_Service dal = new WL.DAL.WL_PACK_Service();
        public WL_PACK_Manager()
        { }


        #region  BasicMethod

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
        public bool Add(WL.Model.WL_PACK model, string CompanyID)
        {
           return dal.Add(model,CompanyID);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(WL.Model.WL_PACK model, string CompanyID)
        {

            return dal.Update(model, CompanyID);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID, string CompanyID)
        {

            return dal.Delete(ID, CompanyID);
        }


        /// <summary>
        /// 删除整票
        /// </summary>
        public bool DeletePackid(string packid, string CompanyID)
        {
            // This deletes by the packid string, not by the numeric ID that Delete uses. Any
            // entries GetModelByCache stored for the affected rows are left in place.
            return dal.DeletePackid(packid, CompanyID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public WL.Model.WL_PACK GetModel(int ID,string CompanyID)
        {
            
            return dal.GetModel(ID, CompanyID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中。
        /// </summary>
        public WL.Model.WL_PACK GetModelByCache(int ID,string CompanyID)
        {
            
            // For example, CompanyID "5" with ID 40 gives "WL_PACK_5_Model-40".
            string CacheKey = "WL_PACK_" + CompanyID + "_Model-" + ID;
            object objModel = WL.Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                objModel = dal.GetModel(ID, CompanyID);
                try
                {
                    if (objModel != null)
                    {
                        // "ModelCache" is read as a number of minutes added to the current time to
                        // set the expiry. If that read or SetCache fails, the exception is caught
                        // and ignored, and the model is still returned uncached.
                        int ModelCache = WL.Common.ConfigHelper.GetConfigInt("ModelCache");
                        WL.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            return (WL.Model.WL_PACK)objModel;
        }
        /// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere,string CompanyID)
		{
			return dal.GetList(strWhere,CompanyID);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList(string CompanyID)
        {
            return GetList("",CompanyID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListPaging(string strWhere, string began, string end, string CompanyID)
        {
            // The bounds travel as strings and are not validated in this layer.
            return dal.GetListPaging(strWhere, began, end, CompanyID);
        }
        /// <summary>
        /// 获得数据列表 
        /// </summary>
        public DataSet GetListPagingCount(string strWhere, string CompanyID)
        {
            return dal.GetListPagingCount(strWhere, CompanyID);
        }


        /// <summary>
        /// 出库标签
        /// </summary>
        public DataSet GetListType(string strWhere, string CompanyID)
        {
            // Takes the same filter-plus-company arguments as GetList but is served by a separate
            // data-layer query.
            return dal.GetListType(strWhere, CompanyID);
        }


        /// <summary>
        /// 批次包裹
        /// </summary>
        public DataSet GetPackAndOnStock(string strWhere, string CompanyID)
        {
            // Passes straight through to its own data-layer query; nothing is combined or filtered
            // in this layer.
            return dal.GetPackAndOnStock(strWhere, CompanyID);
        }


        /// <summary>
        /// 总发货单
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="CompanyID"></param>
        /// <returns></returns>
        public DataSet GetListFaHuoDan(string strWhere, string CompanyID)
        {
            return dal.GetListFaHuoDan(strWhere, CompanyID);
        }
        #endregion  BasicMethod
    }
}
