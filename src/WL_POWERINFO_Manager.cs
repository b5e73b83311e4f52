/*
 * Handles permission-info records per company through WL_POWERINFO_Service, including a cached
 * lookup by ID. Unlike the other methods, GetList takes only a filter and calls the data layer's
 * one-argument GetList. GetAllList skips GetList and calls the two-argument dal.GetList with an
 * empty filter and the company.
 */
using System;
using System.Data;
using WL.Common;
using WL.DAL;
using WL.Model;

namespace WL.BLL
{
    /// <summary>
    /// 业务逻辑类WL_POWERINFO_Manager 的摘要说明。
    /// </summary>
    public class WL_POWERINFO_Manager
    {
        private readonly WL.DAL.WL_POWERINFO_Service dal = new WL.DAL.WL_POWERINFO_Service();
        public WL_POWERINFO_Manager()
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
        public bool Add(WL.Model.WL_POWERINFO model, string CompanyID)
        {
            return dal.Add(model, CompanyID);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(WL.Model.WL_POWERINFO model, string CompanyID)
        {

            // Update and Delete leave entries stored by GetModelByCache in place until they
            // expire.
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
        /// 得到一个对象实体
        /// </summary>
        public WL.Model.WL_POWERINFO GetModel(int ID,string CompanyID)
        {
            
            return dal.GetModel(ID,CompanyID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中。
        /// </summary>
        public WL.Model.WL_POWERINFO GetModelByCache(int ID,string CompanyID)
        {
            
            // For example, CompanyID "2" with ID 9 gives "WL_POWERINFO_2_Model-9".
            string CacheKey = "WL_POWERINFO_" + CompanyID + "_Model-" + ID;
            object objModel = WL.Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                objModel = dal.GetModel(ID, CompanyID);
                try
                {
                    if (objModel != null)
                    {
                        // Failures here are swallowed, so the loaded model is returned even if it
                        // could not be cached. Null results never reach this point.
                        int ModelCache = WL.Common.ConfigHelper.GetConfigInt("ModelCache");
                        WL.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            return (WL.Model.WL_POWERINFO)objModel;
        }
        /// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// No CompanyID reaches this call, so this layer does not narrow the result by company.
			return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList(string CompanyID)
        {
            // Calls the data layer directly with two arguments, because this class's own GetList
            // has no company parameter.
            return dal.GetList("", CompanyID);
        }
        #endregion  BasicMethod
    }
}
