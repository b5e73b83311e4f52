/*
 * Wraps WL_COMPANY_Service for company records: inserts, updates, single and batch deletes,
 * lookups by ID with an optional shared cache, and filtered lists. Each method passes its
 * arguments through unchanged and returns the data layer's result.
 */
using System.Data;
using System;
using WL.DAL;
using WL.Model;
using WL.Common;
namespace WL.BLL
{
    /// <summary>
    /// 业务逻辑类WL_COMPANY_Manager 的摘要说明。
    /// </summary>
    public class WL_COMPANY_Manager
    {
        /// <summary>
        /// Each manager instance owns one data-access object and keeps no other state.
        /// </summary>
        private readonly WL.DAL.WL_COMPANY_Service dal = new WL.DAL.WL_COMPANY_Service();
        public WL_COMPANY_Manager()
        { }
			

		#region  BasicMethod
        /// <summary>
        /// 检测是否最新ID
        /// </summary>
        public long selectInt()
        {
            return dal.selectInt();
        }
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(WL.Model.WL_COMPANY model)
		{
            return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(WL.Model.WL_COMPANY model)
		{

			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(decimal ID)
		{
			
			// Neither Update nor Delete clears the "WL_COMPANYModel-" cache entry, so
			// GetModelByCache may return the earlier record until that entry expires.
			return dal.Delete(ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string IDlist )
		{
			return dal.DeleteList(IDlist );
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public WL.Model.WL_COMPANY GetModel(decimal ID)
		{
			
			return dal.GetModel(ID);
		}

        /// <summary>
        /// 得到一个对象实体，从缓存中。
        /// </summary>
        public WL.Model.WL_COMPANY GetModelByCache(decimal ID)
        {
            
            string CacheKey = "WL_COMPANYModel-" + ID;
            object objModel = WL.Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                objModel = dal.GetModel(ID);
                try
                {
                    if (objModel != null)
                    {
                        // The lifetime is read from the "ModelCache" setting as whole minutes, so
                        // 30 gives an expiry time 30 minutes from now. Any exception here or in
                        // SetCache is swallowed, and the fetched model is still returned without
                        // being cached.
                        int ModelCache = WL.Common.ConfigHelper.GetConfigInt("ModelCache");
                        WL.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            return (WL.Model.WL_COMPANY)objModel;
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
