/*
 * Abstract base for an account that logs into a site and then refreshes it on a random interval on
 * a background thread. start empties the cookie string, calls the subclass Login and, on success,
 * launches CircleRef. stop pauses the refresh loop and IsDisple ends it. Log lines go through
 * Program.frmMain.WriteRun. Fields marked JsonIgnore are runtime state that Newtonsoft.Json leaves
 * out when serializing.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Personnel
{
   public abstract class OperationPerson
    {
        public OperationPerson()
        {
        }
       [Newtonsoft.Json.JsonIgnore]
       public string url;
        [Newtonsoft.Json.JsonIgnore]
        public bool IsActive;//是否激活
       public PersonnelWebSite WebSiteType;
       public bool IsDisple;//隐身标示
        [Newtonsoft.Json.JsonIgnore]
       public int RefNum;//记录刷新次数
        [Newtonsoft.Json.JsonIgnore]
       public bool IsStart;//是否刷新
       /// <summary>
       /// Lower bound in seconds of the wait between refreshes; with RefTimeEnd 4000 each wait
       /// falls in 3600 to 3999 seconds, because Random.Next excludes its upper bound.
       /// </summary>
       public int _refTimeStart = 3600;
       public int RefTimeEnd = 4000;
        [Newtonsoft.Json.JsonIgnore]
       public PostUrlFunction PostUrl=new PostUrlFunction();
        [Newtonsoft.Json.JsonIgnore]
       public Thread Th;
       #region 声明
       [System.ComponentModel.DefaultValue(30)]
       public int RefTimeStart//刷新时间
       {
           set { _refTimeStart = value; }
           get { return _refTimeStart; }
       }
       #endregion
      private System.Windows.Forms.Timer Time=new System.Windows.Forms.Timer();
        #region 属性

        public string Name
       {
           set;
           get;
       }
       public string accout
       {
           set;
           get;
       }
       public string password
       {
           set;
           get;
       }
       public bool IsEffective//是否有效账号
       {
           set;
           get;
       }
       #endregion
       private void Time_Tick(object sender, EventArgs e)
       {
           Refresh();
       }
       public abstract bool Login(string account,string password);
       public abstract void Refresh();
       /// <summary>
       /// Prefixes Name so each log line shows which account wrote it.
       /// </summary>
       public void WriteRun(string str)
       {
           str = Name + ": "+str;
           Program.frmMain.WriteRun(str);
       }
       public void start()//开始刷新
       {
           IsStart = true;
           try
           {
               PostUrl.MyCookieStr = "";
               if (!Login(accout, password))
               {
                   WriteRun("登录失败");
                   return;
               }
               WriteRun("登录成功  等待刷新时间！");
               // IsActive is set once the loop runs, so a later start only logs in again and adds
               // no second thread.
               if (!IsActive)
               {
                   Th = new Thread(() => { CircleRef(); });
                   Th.IsBackground = true;
                   Th.Start();
               }
           }
           catch
           {
             
           }
       }

       public void CircleRef()//循环刷新
       {
          // Each pass of the loop is one cycle; it ends only when IsDisple is set.
          while (true)
          try
          {
              // After stop, the thread stays alive and polls every 2 seconds until start sets
              // IsStart again.
              if (!IsStart)
              {
                  Thread.Sleep(2000);
                  continue;
              }
              if (IsDisple)
                  return;
              WriteRun("开始刷新 ");
              IsActive = true;
              Refresh();
              Random random = new Random();
              int waitSeconds = random.Next(RefTimeStart, RefTimeEnd);
              RefNum++;
              TimeSpan ts = new TimeSpan(0, 0, waitSeconds);
              // TimeSpan.Minutes runs only 0 to 59, so hours are folded in: 3725 seconds is 1h 2m
              // 5s, logged as 62 minutes 5 seconds.
              int min = ts.Minutes + ts.Hours * 60;
              int sec = ts.Seconds;
              if (IsDisple) return;
              WriteRun("刷新次数:" + RefNum + " 下次刷新时间剩余" + min + "分钟" + sec + "秒");
              int secondsLeft = waitSeconds;
              // The wait is slept in 30-second steps, so IsDisple is checked and the time left is
              // logged every 30 seconds; 3725 seconds gives 124 steps and leaves 5 seconds for the
              // sleep below.
              while (secondsLeft - 30 >= 0)
              {
                  if (IsDisple)
                      return;
                  Thread.Sleep(30000);
                  secondsLeft -= 30;
                  ts = new TimeSpan(0, 0, secondsLeft);
                  min = ts.Minutes + ts.Hours * 60;
                  sec = ts.Seconds;
                  WriteRun("刷新次数:" + RefNum + " 下次刷新时间剩余" + min + "分钟" + sec + "秒");
              }
              Thread.Sleep(secondsLeft * 1000);
          }
          catch
          {
              // A failed cycle, e.g. RefTimeStart above RefTimeEnd, waits 2 seconds before the next.
              Thread.Sleep(2000);
          }
       }
       /// <summary>
       /// Only clears IsStart; a wait already under way runs to its end before the loop notices.
       /// </summary>
       public void stop()//停止刷新
       {
           IsStart = false;
           WriteRun("关闭刷新");
       }



    }
}
