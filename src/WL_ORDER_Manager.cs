/*
 * Gives order access for one company at a time: every call takes a CompanyID and hands it, with
 * the other arguments, straight to WL_ORDER_Service. GetModelByCache puts the shared cache in
 * front of GetModel, using keys that include the company. GetAllList reuses GetList with an empty
 * filter. JoinStock is a separate company-level call on the data layer.
 */
using System;
using System.Data;
using WL.Common;
using WL.DAL;
using WL.Model;

namespace WL.BLL
{
    /// <summary>
    /// 业务逻辑类WL_ORDER_Manager 的摘要说明。
    /// </summary>
    public class WL_ORDER_Manager
    {
        private readonly WL.DAL.WL_ORDER_Service dal = new WL.DAL.WL_ORDER_Service();
        public WL_ORDER_Manager()
        { }
	

		#region  BasicMethod

        /// <summary>
        /// 添加联合主键
        /// </summary>
        public bool JoinStock(string CompanyID)
        {
            return dal.JoinStock(CompanyID);
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(WL.Model.WL_ORDER model,string CompanyID)
		{
			return dal.Add(model,CompanyID);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(WL.Model.WL_ORDER model,string CompanyID)
		{
			
			return dal.Update(model,CompanyID);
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
		public WL.Model.WL_ORDER GetModel(int ID, string CompanyID)
		{
			
			return dal.GetModel(ID, CompanyID);
		}

        /// <summary>
        /// 得到一个对象实体，从缓存中。
        /// </summary>
        public WL.Model.WL_ORDER GetModelByCache(int ID,string CompanyID)
        {
            
            // The company is part of the key, so equal IDs from two companies stay apart:
            // CompanyID "8" with ID 3 gives "WL_ORDER_8_Model-3". A null CompanyID concatenates as
            // empty text and gives "WL_ORDER__Model-3".
            string CacheKey = "WL_ORDER_" + CompanyID + "_Model-" + ID;
            object objModel = WL.Common.DataCache.GetCache(CacheKey);
            // On a miss the record is loaded and cached only when found. Null results are returned
            // without caching, so missing IDs reach the data layer every time.
            if (objModel == null)
            {
                objModel = dal.GetModel(ID,CompanyID);
                try
                {
                    if (objModel != null)
                    {
                        int ModelCache = WL.Common.ConfigHelper.GetConfigInt("ModelCache");
                        WL.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            // The cast relies on only WL_ORDER objects being stored under this key prefix.
            return (WL.Model.WL_ORDER)objModel;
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
        public DataSet GetOrderAndOutStock(string strWhere, string CompanyID)
        {
            return dal.GetOrderAndOutStock(strWhere, CompanyID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListType(string strWhere, string CompanyID)
        {
            return dal.GetListType(strWhere, CompanyID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList(string CompanyID)
        {
            return GetList("",CompanyID);
        }

        /// <summary>
        /// 获得订单信息
        /// </summary>
        public DataSet GetListPaging(string strWhere, string began, string end, string CompanyID)
        {
            // began and end are strings here and are passed on unparsed; the data layer alone
            // decides how they bound the result.
            return dal.GetListPaging(strWhere, began, end, CompanyID);
        }

        /// <summary>
        /// 获得订单信息（根据标签显示）
        /// </summary>
        public DataSet GetListShow(string strWhere, string CompanyID)
        {
            return dal.GetListShow(strWhere, CompanyID);
        }
        #endregion  BasicMethod
    }
}
