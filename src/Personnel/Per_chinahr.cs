/*
 * Chinahr site entry whose Login returns true without any request and whose Refresh only passes a
 * success message to WriteRun.
 */
namespace Personnel
{
    /// <summary>
    /// 中华英才网
    /// </summary>
    public class Per_chinahr : OperationPerson
    {
        public Per_chinahr()
        {
            WebSiteType = PersonnelWebSite.Chinahr;
            Name = "中华英才网";
            url = "http://www.chinahr.com/";
        }


        public override bool Login(string account, string password)
        {

            return true;
        }

        public override void Refresh()
        {
            WriteRun("刷新成功");
        }
    }
}
