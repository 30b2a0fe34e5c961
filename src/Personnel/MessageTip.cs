/*
 * Borderless modal prompt box, plus a settings holder for one account. Each ShownTip overload
 * builds a fresh MessageTip, fills its labels and buttons, shows it modally, disposes it and
 * returns the DialogResult set by the clicked button: OK, Cancel, or No for the small close
 * button. With no title bar, pressing the mouse anywhere on the form drags the window through
 * Win32 messages.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Personnel
{
    /// <summary>
    /// Plain data holder for one account's login and switches; RefTimeStart and RefTimeEnd default
    /// to 20 and 50 as the bounds of a random refresh time.
    /// </summary>
    public class OperationClone
    {


        /// <summary>
        /// 账号昵称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string accout { get; set; }


        /// <summary>
        /// 登录密码
        /// </summary>
        public string password { get; set; }

        /// <summary>
        /// 是否可用
        /// </summary>
        public bool IsEffective { get; set; }

        /// <summary>
        /// 是否开启
        /// </summary>
        public bool IsStart { get; set; }

        /// <summary>
        /// Public backing field; RefTimeStart only reads and writes it.
        /// </summary>
        public int _refTimeStart = 20;
        /// <summary>
        /// 刷新时间随机起始时间
        /// </summary>
        public int RefTimeStart
        {
            get { return _refTimeStart; }
            set { _refTimeStart = value; }
        }

        /// <summary>
        /// 刷新时间起止时间
        /// </summary>
        public int RefTimeEnd = 50;


    }
    public partial class MessageTip : Form
    {
        /// <summary>
        /// Win32 imports used by the mouse-down handler to move the borderless window.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        public string Title;
        public string Content;

        public MessageTip()
        {
            InitializeComponent();
        }
        private void messageTip_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();//释放windows保留的鼠标捕捉
            // SC_MOVE | HTCAPTION is 0xF010 | 0x0002 = 0xF012, telling the window to start a move
            // as if its caption were being dragged.
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE | HTCAPTION, 0);
        }

        /// <summary>
        /// Reports No so callers can tell the close button apart from Cancel.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modally shown form closes it and ends ShowDialog.
            this.DialogResult = DialogResult.No;
        }

        private void btnCancleStr_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }


        /// <summary>
        /// isHaveCancle false hides the cancel button so only OK and the close button remain; isGou
        /// swaps the default image for the gou resource.
        /// </summary>
        public static DialogResult ShownTip(string title, string content, bool isHaveCancle = true, bool isGou = false)
        {
            MessageTip messageTip = new MessageTip();
            messageTip.StartPosition = FormStartPosition.CenterScreen;
            messageTip.Activate();
            if (!isHaveCancle)
            {
                messageTip.btnCancleStr.Visible = false;

            }
            if (isGou)
            {
                messageTip.PicImg.Image = global::Personnel.Properties.Resources.gou;
            }
            messageTip.TipContent.Text = content;
            messageTip.TipTitle.Text = title;
            messageTip.ShowDialog();
            messageTip.Dispose();
            // ShowDialog has already returned, so the result read here is the one set by the
            // clicked button.
            return messageTip.DialogResult;
        }


        /// <summary>
        /// Relabels both buttons; the cancel button stays visible and the image keeps its designer
        /// default.
        /// </summary>
        public static DialogResult ShownTip(string title, string content, string BtnOkStr, string btnCancleStr)
        {
            MessageTip messageTip = new MessageTip();
            messageTip.StartPosition = FormStartPosition.CenterScreen;
            messageTip.Activate();
            messageTip.TipContent.Text = content;
            messageTip.TipTitle.Text = title;
            messageTip.OkBtn.Text = BtnOkStr;
            messageTip.btnCancleStr.Text = btnCancleStr;
            messageTip.ShowDialog();
            messageTip.Dispose();
            return messageTip.DialogResult;
        }



        private void MessageTip_Load(object sender, EventArgs e)
        {
           
        }

        private void MessageTip_Shown(object sender, EventArgs e)
        {
            
        }
        
    }
}
