/*
 * Logs in and refreshes an account against a local Python script that answers for the site through
 * an HTTP proxy, then checks the log and the refresh count the script reports. A wrong password is
 * checked for both the login and the refresh messages.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Common;
using Xunit;

namespace Personnel.Tests
{
    public class XgzrcTests
    {
        [Fact]
        public void XgzrcLogsInAndRefreshesThroughStandIn()
        {
            FrmMain main = PersonnelTests.ShowMain();
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            // Binding port 0 and stopping yields a port that was just free for the script.
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs from the output directory to the folder that holds stubs/xgzrc.py, which is
            // where the script runs from.
            while (!File.Exists(Path.Combine(root, "stubs", "xgzrc.py")))
            {
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            }
            Process site = Process.Start(new ProcessStartInfo("python3", "stubs/xgzrc.py " + port + " demo:secret") { WorkingDirectory = root, UseShellExecute = false });
            IWebProxy oldProxy = WebRequest.DefaultWebProxy;
            try
            {
                PersonnelTests.WaitFor(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } });
                // Requests without their own proxy now reach the script, so the site's usual
                // address works unchanged.
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);

                Per_xgzrc person = new Per_xgzrc { accout = "demo", password = "secret" };
                Assert.True(person.Login(person.accout, person.password));
                person.Refresh();
                Assert.EndsWith("新工作人才网: 刷新成功" + Environment.NewLine, main.txtRun.Text);
                // Reuses the same PostUrl, whose session cookie shows one refresh.
                string page = person.PostUrl.GetHtmlData("http://www.xgzrc.com/company/", "GB2312");
                Assert.Equal("1", CommonBasic.GetRegularStr(page, "刷新次数:(\\d+)"));

                Per_xgzrc wrong = new Per_xgzrc { accout = "demo", password = "wrong" };
                wrong.start();
                // Passes only if start() logs the failed login before returning.
                Assert.EndsWith("新工作人才网: 登录失败" + Environment.NewLine, main.txtRun.Text);
                wrong.Refresh();
                Assert.EndsWith("新工作人才网: 无权限刷新" + Environment.NewLine, main.txtRun.Text);
            }
            finally
            {
                // Runs even after a failed assert, so later tests get the normal proxy back.
                WebRequest.DefaultWebProxy = oldProxy;
                site.Kill();
            }
        }
    }
}
