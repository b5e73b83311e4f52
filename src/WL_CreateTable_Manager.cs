using System.Data;
using WL.Common;
using WL.DAL;
using WL.Model;

namespace WL.BLL
{
    /// <summary>
    /// 业务逻辑类WL_CreateTable_Manager
    /// </summary>
    public class WL_CreateTable_Manager
    {
        /// <summary>
        /// Every method takes the table or company name from the caller and forwards it with the
        /// other arguments unchanged; no checks are made here.
        /// </summary>
        private readonly WL.DAL.WL_CreateTable_Service dal = new WL.DAL.WL_CreateTable_Service();

        /// <summary>
        /// 创建表
        /// </summary>
        /// <returns></returns>
        public bool JoinStock(string TableName)
        {
            // TableName reaches the data layer as given, so the caller decides which table is
            // meant.
            return dal.JoinStock(TableName);
        }


        /// <summary>
        /// 删除入库包裹
        /// </summary>
        public bool DeleteInPack(string TableName, int ID)
        {
            return dal.DeleteInPack(TableName, ID);
        }

        /// <summary>
        /// 删除出库
        /// </summary>
        public bool DeleteOutStock(string TableName, int ID)
        {
            return dal.DeleteOutStock(TableName, ID);
        }

        /// <summary>
        /// 删除串货
        /// </summary>
        public bool DeleteChuanhuo(string TableName, int ID)
        {
            return dal.DeleteChuanhuo(TableName, ID);
        }

        /// <summary>
        /// 入库包裹查询
        /// </summary>
        /// <param name="CompanyID"></param>
        /// <returns></returns>
        public DataSet GetListInPack(string CompanyID, string strWhere)
        {
            return dal.GetListInPack(CompanyID, strWhere);
        }

        /// <summary>
        /// 插入数据到数据表
        /// </summary>
        /// <param name="model"></param>
        /// <param name="CompanyID"></param>
        public int AddInPack(WL_CreateTable model, string CompanyID)
        {
            // Returns the data layer's int as is; its meaning is set there.
            return dal.AddInPack(model, CompanyID);
        }


        /// <summary>
        /// 删除入库包裹信息
        /// </summary>
        /// <param name="CompanyID"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool DeleteInPack_LabelInfo(string CompanyID, string ID, string type)
        {
            // ID is a string here, unlike the int IDs of the other delete methods, and type is
            // passed through as given.
            return dal.DeleteInPack_LabelInfo(CompanyID, ID, type);
        }

        /// <summary>
        /// 更新入库包裹信息
        /// </summary>
        /// <param name="model"></param>
        /// <param name="CompanyID"></param>
        /// <returns></returns>
        public bool UpdateInPack(WL_CreateTable model, string CompanyID)
        {
            return dal.UpdateInPack(model, CompanyID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public WL_CreateTable GetModel(int ID, string CompanyID)
        {
            return dal.GetModel(ID, CompanyID);
        }

        /// <summary>
        /// 检索
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetList(string strWhere, string CompanyID)
        {
            return dal.GetList(strWhere, CompanyID);
        }

        /// <summary>
        /// Same arguments as GetList, forwarded to a separate data-layer count query.
        /// </summary>
        public DataSet GetListCount(string strWhere, string CompanyID)
        {
            return dal.GetListCount(strWhere, CompanyID);
        }
    }
}
