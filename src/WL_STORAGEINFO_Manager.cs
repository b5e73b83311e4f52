/*
 * Handles storage-info records per company through WL_STORAGEINFO_Service: add, update, two kinds
 * of delete, lookups by ID with an optional shared cache, and lists with and without bounds. Every
 * method passes its arguments through unchanged, and GetAllList is GetList with an empty filter.
 */
using System;
using System.Data;
using WL.Common;
using WL.DAL;
using WL.Model;

namespace WL.BLL
{
    /// <summary>
    /// 业务逻辑类WL_STORAGEINFO_Manager 的摘要说明。
    /// </summary>
    public class WL_STORAGEINFO_Manager
    {
        private readonly WL.DAL.WL_STORAGEINFO_Service dal = new WL.DAL.WL_STORAGEINFO_Service();
        public WL_STORAGEINFO_Manager()
        { }


        #region BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(WL.Model.WL_STORAGEINFO model, string CompanyID)
        {
            return dal.Add(model, CompanyID);
        }



        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(WL.Model.WL_STORAGEINFO model, string CompanyID)
        {

            return dal.Update(model, CompanyID);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID, string CompanyID)
        {

            // Delete and DeleteStorage both take an ID and a company but call different data-layer
            // methods. Neither of them, nor Update, clears the cached copy.
            return dal.Delete(ID, CompanyID);
        }

        
        public WL.Model.WL_STORAGEINFO GetModel(int ID, string CompanyID)
        {

            return dal.GetModel(ID,  CompanyID);
        }


        /// <summary>
        /// 删除仓库信息(修改仓库信息)
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="CompanyID"></param>
        /// <returns></returns>
        public bool DeleteStorage(int ID, string CompanyID)
        {
            return dal.DeleteStorage(ID, CompanyID);
        }


        /// <summary>
        /// 得到一个对象实体，从缓存中。
        /// </summary>
        public WL.Model.WL_STORAGEINFO GetModelByCache(int ID,string CompanyID)
        {
            
            // For example, CompanyID "4" with ID 15 gives "WL_STORAGEINFOModel_4-15". A null
            // CompanyID becomes empty text, giving "WL_STORAGEINFOModel_-15".
            string CacheKey = "WL_STORAGEINFOModel_" + CompanyID + "-" + ID;
            object objModel = WL.Common.DataCache.GetCache(CacheKey);
            // On a miss the record is loaded, cached only when non-null, and returned. A missing
            // ID therefore reaches the data layer on every call.
            if (objModel == null)
            {
                objModel = dal.GetModel(ID, CompanyID);
                try
                {
                    if (objModel != null)
                    {
                        // The lifetime is "ModelCache" minutes from now. Any exception from the
                        // read or from SetCache is caught, and the model is returned uncached.
                        int ModelCache = WL.Common.ConfigHelper.GetConfigInt("ModelCache");
                        WL.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            return (WL.Model.WL_STORAGEINFO)objModel;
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
        public DataSet GetLists(string strWhere,string began,string end, string CompanyID)
        {
            // The bounds are strings and go to the data layer unparsed.
            return dal.GetLists(strWhere, began, end, CompanyID);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList(string CompanyID)
        {
            return GetList("",CompanyID);
        }
        #endregion  BasicMethod
    }
}
