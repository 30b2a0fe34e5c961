/*
 * xUnit tests that show the main window, run account refresh loops on their worker threads and
 * read the log lines those loops write into txtRun. Other tests check saving and restoring
 * accounts, the closing confirmation, MessageTip's labels and return values, and CommonBasic's
 * regex, arithmetic and serialization helpers. Parallel runs are off because the tests share
 * Program.frmMain, the save file at CommonBasic.VscPath and log.txt.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Personnel.Tests
{
    public class PersonnelTests
    {
        internal static FrmMain ShowMain()
        {
            FrmMain main = new FrmMain();
            main.Show();
            // Refresh loops log into the window held here, which is why the tests read main.txtRun
            // without handing it to the accounts.
            Program.frmMain = main;
            return main;
        }

        internal static void WaitFor(Func<bool> done)
        {
            DateTime until = DateTime.Now.AddSeconds(20);
            // The test runs on the UI thread, so DoEvents must pump messages, or a worker blocked
            // in WriteRun's Invoke would never finish. The wait stops after 20 seconds, and the
            // final assert then fails.
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        // Presses the named button of the next MessageTip that opens; texts gets its labels and buttons.
        static Dictionary<string, string> PressWhenShown(string buttonName)
        {
            Dictionary<string, string> texts = new Dictionary<string, string>();
            // A Forms timer ticks on the UI thread even inside ShownTip's modal loop, so it can
            // press the tip's button while the caller is still blocked. The returned dictionary
            // fills only when the tip appears.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                MessageTip tip = Application.OpenForms.OfType<MessageTip>().FirstOrDefault(f => f.Visible);
                if (tip == null)
                {
                    return;
                }
                timer.Stop();
                foreach (Control control in tip.Controls)
                {
                    texts[control.Name] = control.Text;
                }
                ((Button)tip.Controls[buttonName]).PerformClick();
            };
            timer.Start();
            return texts;
        }

        [Fact]
        public void ChinahrRefreshLoopWritesToMainWindow()
        {
            FrmMain main = ShowMain();
            Per_chinahr person = new Per_chinahr { RefTimeStart = 1, RefTimeEnd = 2 };
            person.start();
            // Waits for the line the loop writes after its second refresh; the 1 and 2 second
            // bounds keep the wait short.
            WaitFor(() => main.txtRun.Text.Contains("中华英才网: 刷新次数:2 下次刷新时间剩余0分钟1秒"));
            person.stop();
            Assert.Contains("中华英才网: 登录成功", main.txtRun.Text);
            Assert.Contains("中华英才网: 刷新成功", main.txtRun.Text);
            Assert.EndsWith("中华英才网: 关闭刷新" + Environment.NewLine, main.txtRun.Text);
            // After stop() the loop waits for IsStart forever; IsDisple ends it.
            person.IsDisple = true;
            person.IsStart = true;
            Assert.True(person.Th.Join(5000));
        }

        // Keeps the stack depth of each refresh, to see whether the loop's cycles nest.
        class DepthPerson : OperationPerson
        {
            public List<int> Depths = new List<int>();
            public override bool Login(string account, string password) { return true; }
            /// <summary>
            /// An equal frame count on every call shows that cycles follow one another in a loop
            /// instead of each cycle calling the next.
            /// </summary>
            public override void Refresh() { Depths.Add(new StackTrace().FrameCount); }
        }

        [Fact]
        public void RefreshLoopNeitherNestsNorSpinsOnFailure()
        {
            FrmMain main = ShowMain();
            DepthPerson person = new DepthPerson { RefTimeStart = 0, RefTimeEnd = 1 };
            person.start();
            WaitFor(() => person.Depths.Count >= 3);
            person.IsDisple = true;
            WaitFor(() => !person.Th.IsAlive);
            // More than one distinct depth would mean the cycles nest.
            Assert.Single(person.Depths.Distinct());

            // RefTimeStart above RefTimeEnd (4000) fails each cycle after its refresh; the next waits 2 s.
            main.txtRun.Clear();
            Per_chinahr failing = new Per_chinahr { RefTimeStart = 5000 };
            failing.start();
            DateTime until = DateTime.Now.AddSeconds(1);
            WaitFor(() => DateTime.Now > until);
            // Within the first second only one refresh may succeed; a loop that retried at once
            // would log more.
            Assert.Single(main.txtRun.Lines, line => line.EndsWith("中华英才网: 刷新成功"));
            failing.IsDisple = true;
            WaitFor(() => !failing.Th.IsAlive);
        }

        [Fact]
        public void SavedAccountsComeBackOnMatchingSite()
        {
            // With no save file, ReadObj returns null and the form starts from defaults.
            File.Delete(CommonBasic.VscPath);
            FrmMain main = new FrmMain();
            Assert.Equal(3600, main.Persons[1].RefTimeStart);
            main.Persons[1].accout = "hr01";
            main.Persons[1].password = "pw";
            main.Persons[1].RefTimeStart = 5;
            // Saves the whole list in Persons order, including the untouched first entry.
            CommonBasic.WriteObj(main.Persons);

            List<OperationPerson> loaded = new FrmMain().Persons;
            // Restoring copies fields into the form's own account objects, so index 1 keeps its
            // type.
            Assert.IsType<Per_chinahr>(loaded[1]);
            Assert.Equal("hr01", loaded[1].accout);
            Assert.Equal("pw", loaded[1].password);
            Assert.Equal(5, loaded[1].RefTimeStart);
            // The first entry was saved with no account, and that null is copied back.
            Assert.Null(loaded[0].accout);
        }

        [Fact]
        public void ClosingSavesOnlyOnOk()
        {
            File.Delete(CommonBasic.VscPath);
            FrmMain main = ShowMain();
            PressWhenShown("btnCancleStr");
            // Close raises FormClosing, which shows the tip; cancelling sets e.Cancel, so the form
            // stays open and nothing is written.
            main.Close();
            Assert.True(main.Visible);
            Assert.False(File.Exists(CommonBasic.VscPath));

            Dictionary<string, string> texts = PressWhenShown("OkBtn");
            main.Close();
            Assert.True(main.IsDisposed);
            Assert.Equal("退出后将无法刷新职位,是否退出?", texts["TipContent"]);
            Assert.True(File.Exists(CommonBasic.VscPath));
        }

        [Fact]
        public void ShownTipNamesButtonsAndReturnsPressed()
        {
            Dictionary<string, string> texts = PressWhenShown("btnCancleStr");
            // The four-argument overload sets the title, content and both button labels; the
            // cancel button returns Cancel.
            Assert.Equal(DialogResult.Cancel, MessageTip.ShownTip("标题", "内容", "好的", "不要"));
            Assert.Equal("标题", texts["TipTitle"]);
            Assert.Equal("内容", texts["TipContent"]);
            Assert.Equal("好的", texts["OkBtn"]);
            Assert.Equal("不要", texts["btnCancleStr"]);

            // The third button, button1, makes ShownTip return No.
            PressWhenShown("button1");
            Assert.Equal(DialogResult.No, MessageTip.ShownTip("标题", "内容", "好的", "不要"));
        }

        [Fact]
        public void CommonBasicHelpers()
        {
            string page = "<input id=\"hid_Comid\"  value=\"42\" /><input id=\"hid_Comid\"  value=\"43\" />";
            // Returns the first capture group of the first match; the list form returns the group
            // from each match.
            Assert.Equal("42", CommonBasic.GetRegularStr(page, "id=\"hid_Comid\"  value=\"(.+?)\""));
            Assert.Equal(new List<string> { "42", "43" }, CommonBasic.GetRegularStrList(page, "value=\"(.+?)\""));
            // No match yields "0" and appends a line to log.txt ending in ":str_2:" plus the
            // pattern.
            Assert.Equal("0", CommonBasic.GetRegularStr(page, "id=\"__VIEWSTATE\"  value=\"(.+?)\""));
            string log = File.ReadAllLines(Path.Combine(Application.StartupPath, "log.txt"), Encoding.Default).Last();
            Assert.EndsWith(":str_2:id=\"__VIEWSTATE\"  value=\"(.+?)\"", log);

            // Parentheses and precedence apply: (1+2)*5/2 = 15/2 = 7.5, and 7%3 = 1.
            Assert.Equal(7.5, CommonBasic.Evaluate("(1+2)*5/2"));
            Assert.Equal(1, CommonBasic.Evaluate("7%3"));

            CommonBasic.WriteObj(new List<int> { 1, 2 });
            Assert.Equal(new List<int> { 1, 2 }, CommonBasic.ReadObj<List<int>>());
            File.Delete(CommonBasic.VscPath);
            // A missing save file gives null, as does malformed JSON below.
            Assert.Null(CommonBasic.ReadObj<List<int>>());
            Assert.Null(CommonBasic.JsonDeserialize<List<int>>("[1,"));
            Assert.Equal("[1,2]", CommonBasic.JsonSerializerUser(new List<int> { 1, 2 }));
        }
    }
}
