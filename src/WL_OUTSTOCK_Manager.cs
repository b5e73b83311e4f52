using System.Data;
using WL.Common;
using WL.DAL;
using WL.Model;

namespace WL.BLL
{
    /// <summary>
    /// 业务逻辑类WL_OUTSTOCK_Manager 的摘要说明。
    /// </summary>
    public class WL_OUTSTOCK_Manager
    {
        /// <summary>
        /// Company-scoped manager; each method forwards its arguments unchanged to the one
        /// data-layer instance and adds no checks.
        /// </summary>
        private readonly WL.DAL.WL_OUTSTOCK_Service dal = new WL.DAL.WL_OUTSTOCK_Service();
        public WL_OUTSTOCK_Manager()
        { }


        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int AddOUTSTOCK(WL.Model.WL_OUTSTOCK model, string CompanyID)
        {
            // Named AddOUTSTOCK rather than Add; returns the data layer's int unchanged.
            return dal.AddOUTSTOCK(model, CompanyID);
        }

        /// <summary>
        /// 增加数据仓库分布
        /// </summary>
        public int AddSql(string sql)
        {
            // The SQL text goes to the data layer as given; nothing here builds it or adds the
            // company to it.
            return dal.AddSql(sql);
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID, string CompanyID)
        {

            return dal.Delete(ID, CompanyID);
        }

        /// <summary>
        /// 查询批次
        /// </summary>
        public DataSet GetList(string strWhere, string CompanyID)
        {
            // strWhere is handed to the data layer as written; callers build the filter text.
            return dal.GetList(strWhere, CompanyID);
        }

        /// <summary>
        /// 查询批次数量
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="CompanyID"></param>
        /// <returns></returns>
        public DataSet GetListInfo(string strWhere, string CompanyID)
        {
            return dal.GetListInfo(strWhere, CompanyID);
        }

        /// <summary>
        /// 出库统计
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="CompanyID"></param>
        /// <returns></returns>
        public DataSet GetListCount(string strWhere, string CompanyID)
        {
            return dal.GetListCount(strWhere, CompanyID);
        }

        /// <summary>
        /// 出库统计
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="CompanyID"></param>
        /// <returns></returns>
        public DataSet GetListCounts(string strWhere, string CompanyID)
        {
            return dal.GetListCounts(strWhere, CompanyID);
        }


        /// <summary>
        /// 出库统计
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="CompanyID"></param>
        /// <returns></returns>
        public DataSet GetListInfos(string strWhere, string CompanyID)
        {
            return dal.GetListCounts(strWhere, CompanyID);
        }


        /// <summary>
        /// 出库查询
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="CompanyID"></param>
        /// <returns></returns>
        public DataSet GetListInfoShow(string strWhere, string CompanyID)
        {
            return dal.GetListInfoShow(strWhere, CompanyID);
        }

        /// <summary>
        /// 退货查询
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="CompanyID"></param>
        /// <returns></returns>
        public DataSet tuihuoGet(string strWhere, string CompanyID)
        {
            // Forwarded unchanged like the other queries; the filter text is not inspected here.
            return dal.tuihuoGet(strWhere, CompanyID);
        }

        /// <summary>
        /// 信息页面用的出库查询
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="CompanyID"></param>
        /// <returns></returns>
        public DataSet chukumingxi(string strWhere, string CompanyID)
        {
            return dal.chukumingxi(strWhere, CompanyID);
        }

        /// <summary>
        /// 出库统计
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="began"></param>
        /// <param name="end"></param>
        /// <param name="CompanyID"></param>
        /// <returns></returns>
        public DataSet GetSumPaging(string strWhere, int began, int end, string CompanyID)
        {
            // began and end are ints and reach the data layer unchanged; nothing here checks that
            // began does not exceed end.
            return dal.GetSumPaging(strWhere, began, end, CompanyID);
        }

        /// <summary>
        /// 退货统计
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="began"></param>
        /// <param name="end"></param>
        /// <param name="CompanyID"></param>
        /// <returns></returns>
        public DataSet GetReturnPaging(string strWhere, int began, int end, string CompanyID)
        {
            // Same range forwarding as GetSumPaging; filter and company are passed through as
            // well.
            return dal.GetReturnPaging(strWhere, began, end, CompanyID);
        }

        /// <summary>
        /// 出库统计
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="CompanyID"></param>
        /// <returns></returns>
        public DataSet GetSumPagingCount(string strWhere, string CompanyID)
        {
            // Takes the filter and company of GetSumPaging without the range.
            return dal.GetSumPagingCount(strWhere, CompanyID);
        }



        /// <summary>
        /// 出库详细查询
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="began"></param>
        /// <param name="end"></param>
        /// <param name="CompanyID"></param>
        /// <returns></returns>
        public DataSet GetListPaging(string strWhere, int began, int end, string CompanyID)
        {
            // Int range forwarded unchanged, like the other paged queries in this class.
            return dal.GetListPaging(strWhere, began, end, CompanyID);
        }

        /// <summary>
        /// 出库详细查询统计
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="CompanyID"></param>
        /// <returns></returns>
        public DataSet GetListPagingCount(string strWhere, string CompanyID)
        {
            // Filter and company of GetListPaging without the range.
            return dal.GetListPagingCount(strWhere, CompanyID);
        }
        #endregion  BasicMethod
    }
}
