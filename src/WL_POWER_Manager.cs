/*
 * Handles permission records without company scoping, with each method a direct call on
 * WL_POWER_Service. Lookups by ID can go through the shared cache, and GetAllList is GetList with
 * an empty filter.
 */
using System;
using System.Data;
using WL.Common;
using WL.DAL;
using WL.Model;

namespace WL.BLL
{
    /// <summary>
    /// 业务逻辑类WL_POWER_Manager 的摘要说明。
    /// </summary>
    public class WL_POWER_Manager
    {
        private readonly WL.DAL.WL_POWER_Service dal = new WL.DAL.WL_POWER_Service();
        public WL_POWER_Manager()
        { }
			

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(WL.Model.WL_POWER model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(WL.Model.WL_POWER model)
		{
			
			return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID)
        {

            // Update and Delete do not touch the cache that GetModelByCache fills.
            return dal.Delete(ID);
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public WL.Model.WL_POWER GetModel(int ID)
		{
			
			return dal.GetModel(ID);
		}

        /// <summary>
        /// 得到一个对象实体，从缓存中。
        /// </summary>
        public WL.Model.WL_POWER GetModelByCache(int ID)
        {
            
            // ID 11 gives the key "WL_POWERModel-11", which all callers share because no company
            // is part of it.
            string CacheKey = "WL_POWERModel-" + ID;
            object objModel = WL.Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                objModel = dal.GetModel(ID);
                try
                {
                    // Only non-null models are cached, so a missing ID is fetched from the data
                    // layer on every request.
                    if (objModel != null)
                    {
                        int ModelCache = WL.Common.ConfigHelper.GetConfigInt("ModelCache");
                        // The lifetime is "ModelCache" minutes from now. Any exception from the
                        // config read or from the store is caught and ignored.
                        WL.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            return (WL.Model.WL_POWER)objModel;
        }
        /// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            return GetList("");
        }
        #endregion  BasicMethod
    }
}
