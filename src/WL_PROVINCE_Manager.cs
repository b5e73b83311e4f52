/*
 * Gives read-only access to province records: lookup by decimal ID, either directly or through the
 * shared cache, plus filtered or unfiltered lists, all forwarded to WL_PROVINCE_Service.
 */
using System;
using System.Data;
using WL.Common;
using WL.DAL;
using WL.Model;

namespace WL.BLL
{
    /// <summary>
    /// 业务逻辑类WL_PROVINCE_Manager 的摘要说明。
    /// </summary>
    public class WL_PROVINCE_Manager
    {
        private readonly WL.DAL.WL_PROVINCE_Service dal = new WL.DAL.WL_PROVINCE_Service();
        public WL_PROVINCE_Manager()
        { }
			

		#region  BasicMethod

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public WL.Model.WL_PROVINCE GetModel(decimal ID)
		{
			
			return dal.GetModel(ID);
		}

        /// <summary>
        /// 得到一个对象实体，从缓存中。
        /// </summary>
        public WL.Model.WL_PROVINCE GetModelByCache(decimal ID)
        {
            
            // The ID's decimal text forms the key, so 9m gives "WL_PROVINCEModel-9". However,
            // 9.00m prints as "9.00" and maps to a separate entry.
            string CacheKey = "WL_PROVINCEModel-" + ID;
            object objModel = WL.Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                objModel = dal.GetModel(ID);
                try
                {
                    if (objModel != null)
                    {
                        // Minutes from the "ModelCache" setting are added to the current time to
                        // set the expiry. Exceptions from this block are swallowed and the model
                        // is still returned. Null loads never reach this point, so they are not
                        // cached.
                        int ModelCache = WL.Common.ConfigHelper.GetConfigInt("ModelCache");
                        WL.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            return (WL.Model.WL_PROVINCE)objModel;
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
