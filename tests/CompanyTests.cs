using WL.BLL;
using WL.Model;
using Xunit;

namespace WL.Tests
{
    public class CompanyTests
    {
        [Fact]
        public void AddedCompanyReadsBack()
        {
            Db.Company();
            var manager = new WL_COMPANY_Manager();
            int id = manager.Add(new WL_COMPANY { NAME = "东方物流", CITYID = 110100, ADDRESS = "北京" });
            WL_COMPANY company = manager.GetModel(id);
            Assert.Equal("东方物流", company.NAME);
            Assert.Equal(110100m, company.CITYID);
            Assert.Equal(id, manager.selectInt());
        }
    }
}
