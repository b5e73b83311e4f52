using System.Data;
using WL.Common;
using WL.DAL;
using WL.Model;

namespace WL.BLL
{
    /// <summary>
    /// 业务逻辑类WL_ONSTOCK_Manager 的摘要说明。
    /// </summary>
    public class WL_ONSTOCK_Manager
    {
        /// <summary>
        /// Company-scoped manager: every call carries CompanyID to the data layer unchanged;
        /// nothing is validated here.
        /// </summary>
        private readonly WL.DAL.WL_ONSTOCK_Service dal = new WL.DAL.WL_ONSTOCK_Service();
        public WL_ONSTOCK_Manager()
        { }


        #region BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(WL.Model.WL_ONSTOCK model, string CompanyID)
        {
            return dal.Add(model, CompanyID);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID, string CompanyID)
        {

            return dal.Delete(ID, CompanyID);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string labelinfo, string CompanyID, string type)
        {
            // labelinfo is one string handed over whole; type is forwarded unchanged as well.
            return dal.DeleteList(labelinfo, CompanyID, type);
        }

        /// <summary>
        /// 入库查询
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="CompanyID"></param>
        /// <returns></returns>
        public DataSet GetList(string strWhere, string CompanyID)
        {
            return dal.GetList(strWhere, CompanyID);
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetListPaging(string strWhere, int began, int end, string CompanyID)
        {
            // began and end are ints here and go to the data layer unchanged; no order or range
            // check is made.
            return dal.GetListPaging(strWhere, began, end, CompanyID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListPagingCount(string strWhere, string CompanyID)
        {
            // Takes the filter and company of GetListPaging without the range.
            return dal.GetListPagingCount(strWhere, CompanyID);
        }

        /// <summary>
        /// 统计入库信息
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetCount(string strWhere, string CompanyID)
        {
            return dal.GetCount(strWhere, CompanyID);
        }


        /// <summary>
        /// 入库统计
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="began"></param>
        /// <param name="end"></param>
        /// <param name="CompanyID"></param>
        /// <returns></returns>
        public DataSet GetSumPaging(string strWhere, int began, int end, string CompanyID)
        {
            // Same began and end forwarding as GetListPaging; GetSumPagingCount below takes the
            // matching filter without the range.
            return dal.GetSumPaging(strWhere, began, end, CompanyID);
        }

        /// <summary>
        /// 入库统计
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="CompanyID"></param>
        /// <returns></returns>
        public DataSet GetSumPagingCount(string strWhere, string CompanyID)
        {
            return dal.GetSumPagingCount(strWhere, CompanyID);
        }
        #endregion  BasicMethod


    }
}
