using System.Data;
using WL.DAL;
using WL.Model;

namespace WL.BLL
{
    /// <summary>
    /// 系统日志业务逻辑类
    /// </summary>
    public class WL_SYSTEMLOG_Manager
    {
        /// <summary>
        /// Declares no constructor; the field initializer creates the data layer with each
        /// instance.
        /// </summary>
        private readonly WL.DAL.WL_SYSTEMLOG_Service dal = new WL.DAL.WL_SYSTEMLOG_Service();

        /// <summary>
        /// 添加表
        /// </summary>
        /// <param name="CompanyID"></param>
        /// <returns></returns>
        public bool CreateName(string CompanyID)
        {
            return dal.CreateName(CompanyID);
        }

        /// <summary>
        /// 添加系统日志
        /// </summary>
        /// <param name="model"></param>
        /// <param name="CompanyID"></param>
        /// <returns></returns>
        public bool Add(WL_SYSTEMLOG model, string CompanyID)
        {
            return dal.Add(model, CompanyID);
        }

        /// <summary>
        /// 获得信息（带有分页）
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="began"></param>
        /// <param name="end"></param>
        /// <param name="CompanyID"></param>
        /// <returns></returns>
        public DataSet GetListPaging(string strWhere, string began, string end, string CompanyID,string grope)
        {
            // grope is forwarded unchanged along with the string range.
            return dal.GetListPaging(strWhere, began, end, CompanyID,grope);
        }


        /// <summary>
        /// 获得统计数均值(带有分页)
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="CompanyID"></param>
        /// <returns></returns>
        public DataSet GetListPagingCount(string strWhere, string CompanyID, string grope)
        {
            // Same filter, company and grope as GetListPaging, without the range.
            return dal.GetListPagingCount(strWhere, CompanyID, grope);
        }
    }
}
