/*
 * Handles supplier-list records per company through WL_SUPPLIERLIST_Service; the company parameter
 * is spelled Companyid here and passed on unchanged. CreateTable is a company-level call on the
 * data layer, alongside add, update, delete and list reads. GetListShowPaging has two overloads,
 * one with string bounds and one with only a filter and company. This class does no caching.
 */
using System.Data;
using WL.Common;
using WL.DAL;
using WL.Model;

namespace WL.BLL
{
    /// <summary>
    /// 业务逻辑类WL_SUPPLIERLIST_Manager 的摘要说明。
    /// </summary>
    public class WL_SUPPLIERLIST_Manager
    {
        /// <summary>
        /// Each manager owns one data-layer instance and holds no other state.
        /// </summary>
        private readonly WL.DAL.WL_SUPPLIERLIST_Service dal = new WL.DAL.WL_SUPPLIERLIST_Service();
        public WL_SUPPLIERLIST_Manager()
        { }


        #region  BasicMethod

        /// <summary>
        /// 创建表
        /// </summary>
        public bool CreateTable(string Companyid)
        {
            return dal.CreateTable(Companyid);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(WL.Model.WL_SUPPLIERLIST model, string Companyid)
        {
            return dal.Add(model, Companyid);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(WL.Model.WL_SUPPLIERLIST model, string Companyid)
        {

            return dal.Update(model, Companyid);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID, string Companyid)
        {
            return dal.Delete(ID, Companyid);
        }

        /// <summary>
        /// 获得表单信息
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetList(string strWhere, string Companyid)
        {
            return dal.GetList(strWhere, Companyid);
        }

        /// <summary>
        /// 获得表单信息
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetListSupplier(string strWhere, string Companyid)
        {
            // Takes the same arguments as GetList but is served by the data layer's separate
            // GetListSupplier query.
            return dal.GetListSupplier(strWhere, Companyid);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListPaging(string strWhere, string began, string end, string Companyid)
        {
            return dal.GetListPaging(strWhere, began, end, Companyid);
        }

        /// <summary>
        /// 混装产品分页查询条件
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="began"></param>
        /// <param name="end"></param>
        /// <param name="Companyid"></param>
        /// <returns></returns>
        public DataSet GetListShowPaging(string strWhere, string began, string end, string Companyid)
        {
            // The bounds are strings and pass through unparsed.
            return dal.GetListShowPaging(strWhere, began, end, Companyid);
        }

        /// <summary>
        /// 混装产品分页查询条件
        /// </summary>
        public DataSet GetListShowPaging(string strWhere, string Companyid)
        {
            // This is the overload without bounds. The two overloads are told apart only by
            // argument count, so leaving out began and end in a call selects this one.
            return dal.GetListShowPaging(strWhere, Companyid);
        }
        #endregion  BasicMethod


    }
}
