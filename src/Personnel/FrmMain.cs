/*
 * Holds the account objects for each site, restores their saved settings at construction, and
 * shows them in an editable grid whose buttons start or stop refreshing for the selected row. Grid
 * edits change the same objects held in Persons. Closing writes that list back after a
 * confirmation, so settings last between runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Common;

namespace Personnel
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// 各招聘网站的账号
        /// </summary>
        public List<OperationPerson> Persons = new List<OperationPerson> { new Per_xgzrc(), new Per_chinahr() };

        public FrmMain()
        {
            InitializeComponent();
            // Null when nothing was saved, which leaves every account at its defaults (the tests
            // see RefTimeStart 3600 for the second entry).
            List<OperationClone> saveList = CommonBasic.ReadObj<List<OperationClone>>();
            if (saveList != null)
            {
                foreach (OperationClone save in saveList)
                {
                    // Saved entries are matched to accounts by Name; an entry whose Name has no
                    // account is skipped.
                    OperationPerson person = Persons.Find(p => p.Name == save.Name);
                    if (person != null)
                    {
                        person.accout = save.accout;
                        person.password = save.password;
                        person.IsEffective = save.IsEffective;
                        person.RefTimeStart = save.RefTimeStart;
                        person.RefTimeEnd = save.RefTimeEnd;
                    }
                }
            }
            // The BindingList wraps Persons itself, so cell edits land on the objects that are
            // later saved.
            dgvAccount.DataSource = new BindingList<OperationPerson>(Persons);
        }

        /// <summary>
        /// 写入运行日志
        /// </summary>
        public void WriteRun(string str)
        {
            // Worker threads log here; Invoke runs the call on the UI thread and blocks the caller
            // until it is done.
            if (txtRun.InvokeRequired)
            {
                txtRun.Invoke(new Action<string>(WriteRun), str);
                return;
            }
            txtRun.AppendText(DateTime.Now.ToString("HH:mm:ss") + " " + str + Environment.NewLine);
        }

        private OperationPerson SelectedPerson()
        {
            return dgvAccount.CurrentRow == null ? null : dgvAccount.CurrentRow.DataBoundItem as OperationPerson;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            OperationPerson person = SelectedPerson();
            if (person != null)
            {
                person.start();
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            OperationPerson person = SelectedPerson();
            if (person != null)
            {
                person.stop();
            }
        }

        private void dgvAccount_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Name stays fixed because the constructor restores saved settings by matching on it.
            dgvAccount.Columns["Name"].ReadOnly = true;
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MessageTip.ShownTip("提示", "退出后将无法刷新职位,是否退出?") != DialogResult.OK)
            {
                e.Cancel = true;
                return;
            }
            // Commits a cell still being edited so that its value is included in the save.
            dgvAccount.EndEdit();
            CommonBasic.WriteObj(Persons);
        }
    }
}
