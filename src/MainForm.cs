/*
 * Turns bytes from a serial-port meter into a live display. Bytes arrive through ComPort's
 * Received event, and myReceived queues them in myData. The background thread started by
 * MainForm_Load runs process, which polls that queue every 100 ms, parses it into DataMeta frames
 * with DataProc, and hands each result to the UI thread through BeginInvoke. The UI thread then
 * updates the text log, the big readout labels, the myPan gauge and a ZedGraph curve. Run and Stop
 * start and stop acquisition, and timeOutTimer warns when data stops arriving. MainForm_Load must
 * finish before Run is used, because it creates myComPort, binds the invoke delegates and starts
 * the worker thread.
 */
#region UsingDirectives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Text;
using System.IO;
using System.Diagnostics;

using ZedGraph;

#endregion

namespace Meter_View
{
	public partial class MainForm : Form
	{
        #region Public Methods
        //界面初始化
        public MainForm()
        {
            // Field initializers run before this body, so the null given to myData in its
            // declaration is replaced here. The queue exists before the worker thread or the port
            // callback can lock it.
            InitializeComponent();
            myData = new Queue<byte>();
        }
        #endregion

        #region Private Fileds
        #region 全局变量
        /// <summary>
        /// "--" acts as a marker. MainForm_Load replaces it with the configured port name, and
        /// MainForm_FormClosing asks for confirmation only when it has changed. If Load returns
        /// early because the config file is missing, the form closes without a prompt.
        /// </summary>
        private string portName = "--";
        /// <summary>
        /// Range text plus unit text of the latest accepted frame. UpdateXYLabel appends it to the
        /// cursor readouts. The worker thread writes it and the UI thread reads it.
        /// </summary>
        private string currentUnit = "";
        /// <summary>
        /// Last non-empty unit seen by process. A change to a different unit clears the graph,
        /// except for a switch between "Logic" and "V".
        /// </summary>
        private string isUpdate = "";
        /// <summary>
        /// Lines per page of recText. UpdateTxtReceive starts a new page each time textList.Count
        /// reaches a multiple of this value. upButton_Click and downButton_Click slice textList
        /// into pages of this size.
        /// </summary>
        private int textLength = 1000;
        /// <summary>
        /// Contents of the newest page. UpdateTxtReceive puts this back into recText when the user
        /// has paged back and a new line arrives.
        /// </summary>
        private string textCurrentText = "";
        #region 文本
        /// <summary>
        /// Every received text line across all pages. It is the source for saving and paging, and
        /// its Count against maxDataLength drives the bettery1 percentage.
        /// </summary>
        List<String> textList = new List<string>();
        #endregion
        #region 图像
        /// <summary>
        /// Display values kept at the same index as dataList. Each point's X in dataList is an
        /// index into this list, which is how UpdateXYLabel finds the value under a cursor.
        /// </summary>
        List<double> dataShowList = new List<double>();
        /// <summary>
        /// Points of the main curve. X is the list's count at the time of adding, so the first
        /// point has X 0, the second X 1, and so on.
        /// </summary>
        PointPairList dataList = new PointPairList();
        /// <summary>
        /// Each cursor list holds either no points (cursor hidden) or exactly two points spanning
        /// the axis. The red and blue cursors each have a horizontal (H) and a vertical (V) line.
        /// Code reads element [0] to get a cursor's Y from the H list or its X from the V list.
        /// </summary>
        PointPairList redHList = new PointPairList();
        PointPairList blueHList = new PointPairList();
        PointPairList redVList = new PointPairList();
        PointPairList blueVList = new PointPairList();

        #endregion
        #endregion
        #endregion

        #region Delegate
        /// <summary>
        /// These delegate types let the worker thread queue UI updates with BeginInvoke. Each
        /// object array in process must match the parameter order declared here.
        /// </summary>
        public delegate void MyInvoke(string str);
        public delegate void LabelInvoke(string strData, string strUnit, bool isMax, bool isMin, bool isAuto, bool isHold,string maxString,bool isBattery);
        /// <summary>
        /// process passes DataProc.getPanRange as max and its negation as min, so the gauge is
        /// always symmetric around zero.
        /// </summary>
        public delegate void PanInvoke(int max, int min, double current);
        public delegate void GraphInvoke(double data, double showdata, string unit);
        public delegate void RestartInvoke();
        #endregion

		#region Instance Fields
		/// <summary>
		/// Text-line count at which the bettery1 gauge reads 100%. It is computed once when the
		/// form is constructed.
		/// </summary>
		int maxDataLength = GetMaxDataLength();

        /// <summary>
        /// Stays null until MainForm_Load creates it. WndProc, the Run and Stop handlers and the
        /// timeout handler all dereference it.
        /// </summary>
        ComPort myComPort = null;
        Queue<byte> myData = null;

        

        /// <summary>
        /// Minimum seconds between frames that are logged and graphed. MainForm_Load sets it to 1,
        /// and sampleRateCheckHandle sets it from the menu.
        /// </summary>
        int sampleRate = 0;
        /// <summary>
        /// Timestamp of the last frame process accepted. It starts at the load time and afterwards
        /// takes each accepted frame's own time.
        /// </summary>
        DateTime sampleGetTime;
        /// <summary>
        /// Set by WndProc when a device is removed while the port is open, and cleared by
        /// RestartTimer whenever data arrives. timeOutTimer_Tick reads it to choose between the
        /// disconnect message and the timeout question.
        /// </summary>
        bool isMayBeComOut = false;
        /// <summary>
        /// 1-based number of the page shown in recText. Zero means nothing has been received since
        /// the last clear.
        /// </summary>
        int textCurrentIndex = 0;
        /// <summary>
        /// Selected indexes of asCB (0 to 17) and ssCB (0 to 7). 0 means automatic in both, and the
        /// DropDownClosed handlers keep them in step with the combo boxes.
        /// </summary>
        int asCBStatus = 0, ssCBStatus = 0;

        #region Draw
        //主图
        LineItem dataCurve;
        //光标线
        LineItem redHCurve, blueHCurve, redVCurve, blueVCurve;
        //光标移动标记
        bool redHSelected = false, redVSelected = false, blueHSeleted = false, blueVSeleted = false;
        #endregion

        #region MultiThread method
        //数据消费独立线程
        Thread xiaofeiThread;
        #endregion
        #endregion

        #region Register your events here
        //重启超时计时器
        RestartInvoke restartTimerInvoke;
        /// <summary>
        /// All of these are bound in MainForm_Load before the worker thread starts. process and
        /// myReceived use them only after that point.
        /// </summary>
        MyInvoke mi;
        LabelInvoke labelInvoke;
        PanInvoke panIvoke;
        GraphInvoke graphInvoke;
        //清除图像数据线程
        RestartInvoke restartInvoke;
        #endregion

        #region Methods

        //重写Dispose方法，防止掉未
        protected override void Dispose(bool disposing)
        {
            // Any exception raised while disposing is swallowed, so closing never fails here.
            // components owns timeOutTimer, which the designer created with it.
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Overide the default Windows procedure for WM_DEVICE_CHANGE (which is 537 in dec).
        /// To trap port events (Close/Eject) from USB-Serial converters:
        /// (DBT_DEVICEREMOVECOMPLETE is 32772 in dec and 8004 in hex)
        /// </summary>
        /// <param name="m">The windows message.</param>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 537)
            {
                switch (m.WParam.ToInt32())
                {
                    //DBT_DEVICEREMOVECOMPLETE is 32772 in dec and 8004 in hex
                    case 32772:
                        // The removal notice only marks a possible disconnect when a port object
                        // exists and is open. Nothing stops here; timeOutTimer_Tick acts on the
                        // flag when it next fires.
                        if (this.myComPort.port != null)
                        {
                            if (myComPort.IsOpen())
                            {
                                isMayBeComOut = true;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }

            // Every message, including the device notice, still goes to the default handler so the
            // window behaves normally.
            base.WndProc(ref m);
        }


        /// <summary>
        /// 根据计算机内存大小设置最大显示点数
        /// </summary>
        /// <returns></returns>
        static int GetMaxDataLength()
        {
            // Maps the value from MemUtil.GetMemoryStatus to a line limit. Up to 128 gives 86400,
            // above 128 up to 256 gives 172800, and anything larger gives 432000.
            long x = MemUtil.GetMemoryStatus();
            if (x <= 128)
            {
                return 24 * 3600;
            }
            else
            {
                if (x <= 256 && x > 128)
                {
                    return 2 * 24 * 3600;
                }
                else
                {
                    return 5 * 24 * 3600;
                }
            }
        }

        //重启超时计时器
        private void RestartTimer()
        {
            // Stop followed by Start resets the countdown, so the timer fires only after a full
            // interval with no data. The call comes through BeginInvoke from myReceived, so the
            // Forms timer is touched only on the UI thread.
            timeOutTimer.Stop();
            timeOutTimer.Start();
            // Data has just arrived, so any earlier removal notice no longer counts as a
            // disconnect.
            isMayBeComOut = false;
        }

        //显示收到的数据
        public void myReceived(object sender, PortDataReciveEventArgs e)
        {
            // Queues a timer restart on the UI thread for each received chunk without waiting for
            // it.
            this.BeginInvoke(restartTimerInvoke);

            // Bytes are queued on the port's receive callback and parsed later by process. myData
            // is locked wherever it is used, since the worker and UI threads use it too.
            lock (myData)
            foreach (byte item in e.Data)
            {
                myData.Enqueue(item);
            }
        }

        /// <summary>
        /// X tick labels get a K, M, G or T suffix. The sign is removed first and put back as a
        /// prefix: 2500 gives "2.5K" and -3000000 gives "-3M". Values below 1000, fractions
        /// included, and values of 1e15 or more print unchanged.
        /// </summary>
        public string AxisX_ScaleFormatEvent(GraphPane pane, Axis axis, double val, int index)
        {
            string str = "";
            if (val < 0)
            {
                str = "-";
                val *= -1;
            }
            if (val >= 0 && val < 1000)
            {
                return str + val.ToString();
            }
            else if (val >= 1000 && val < 1000000)
            {
                return str + (val / 1000).ToString() + 'K';
            }
            else if (val >= 1000000 && val < 1000000000)
            {
                return str + (val / 1000000).ToString() + 'M';
            }
            else if (val >= 1000000000 && val < 1000000000000)
            {
                return str + (val / 1000000000).ToString() + 'G';
            }
            else if (val >= 1000000000000 && val < 1000000000000000)
            {
                return str + (val / 1000000000000).ToString() + 'T';
            }
            else
            {
                return str + val.ToString();
            }
        }

        /// <summary>
        /// Same large-value suffixes as the X axis, plus m, μ, n and P for magnitudes below 1. For
        /// example, 0.004 gives "4m" and 2.5e-6 gives "2.5μ". The small ranges are compared as
        /// decimal values.
        /// </summary>
        public string AxisY_ScaleFormatEvent(GraphPane pane, Axis axis, double val, int index)
        {
            string str = "";
            if (val < 0)
            {
                str = "-";
                val *= -1;
            }
            // Zero is tested on its own because it would otherwise fall through every positive
            // range check to the final branch.
            if ((val >= 1 && val < 1000) || val == 0)
            {
                return str + val.ToString();
            }
            else if (val >= 1000 && val < 1000000)
            {
                return str + (val / 1000).ToString() + 'K';
            }
            else if (val >= 1000000 && val < 1000000000)
            {
                return str + (val / 1000000).ToString() + 'M';
            }
            else if (val >= 1000000000 && val < 1000000000000)
            {
                return str + (val / 1000000000).ToString() + 'G';
            }
            else if (val >= 1000000000000 && val < 1000000000000000)
            {
                return str + (val / 1000000000000).ToString() + 'T';
            }
            else if (Convert.ToDecimal(val) >= Convert.ToDecimal(0.001) && Convert.ToDecimal(val) < 1)
            {
                return str + (val * 1000).ToString() + 'm';
            }
            else if (Convert.ToDecimal(val) >= Convert.ToDecimal(0.000001) && Convert.ToDecimal(val) < Convert.ToDecimal(0.001))
            {
                return str + (val * 1000000).ToString() + 'μ';
            }
            else if (Convert.ToDecimal(val) >= Convert.ToDecimal(0.000000001) && Convert.ToDecimal(val) < Convert.ToDecimal(0.000001))
            {
                return str + (val * 1000000000).ToString() + 'n';
            }
            else if (Convert.ToDecimal(val) > 0 && Convert.ToDecimal(val) < Convert.ToDecimal(0.000000001))
            {
                return str + (val * 1000000000000).ToString() + 'P';
            }
            else
            {
                return str + val.ToString();
            }
        }


        /// <summary>
        /// Formats one value by the same rules as AxisY_ScaleFormatEvent. For example, 1500000
        /// gives "1.5M" and -0.02 gives "-20m".
        /// </summary>
        public string labelFormat(double val)
        {
            string str = "";
            if (val < 0)
            {
                str = "-";
                val *= -1;
            }
            if ((val >= 1 && val < 1000) || val == 0)
            {
                return str + val.ToString();
            }
            else if (val >= 1000 && val < 1000000)
            {
                return str + (val / 1000).ToString() + 'K';
            }
            else if (val >= 1000000 && val < 1000000000)
            {
                return str + (val / 1000000).ToString() + 'M';
            }
            else if (val >= 1000000000 && val < 1000000000000)
            {
                return str + (val / 1000000000).ToString() + 'G';
            }
            else if (val >= 1000000000000 && val < 1000000000000000)
            {
                return str + (val / 1000000000000).ToString() + 'T';
            }
            else if (Convert.ToDecimal(val) >= Convert.ToDecimal(0.001) && Convert.ToDecimal(val) < 1)
            {
                return str + (val * 1000).ToString() + 'm';
            }
            else if (Convert.ToDecimal(val) >= Convert.ToDecimal(0.000001) && Convert.ToDecimal(val) < Convert.ToDecimal(0.001))
            {
                return str + (val * 1000000).ToString() + 'μ';
            }
            else if (Convert.ToDecimal(val) >= Convert.ToDecimal(0.000000001) && Convert.ToDecimal(val) < Convert.ToDecimal(0.000001))
            {
                return str + (val * 1000000000).ToString() + 'n';
            }
            else if (Convert.ToDecimal(val) > Convert.ToDecimal(0) && Convert.ToDecimal(val) < Convert.ToDecimal(0.000000001))
            {
                return str + (val * 1000000000000).ToString() + 'P';
            }
            else
            {
                return str + val.ToString();
            }
        }
        /// <summary>
        /// Selection changes are handled in asCB_DropDownClosed, which sets asCBStatus.
        /// </summary>
        void asCB_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        //根据选择文本的自动模式修改Y轴数据
        private void UpdataGraphRange()
        {
            #region 按下拉菜单来改范围
            // Index 0 returns both limits to automatic. Any index n from 1 to 17 fixes the range
            // at plus or minus 4×10^(n−10). Index 3 gives ±4e-7, matching the "400n" item, and
            // index 10 gives ±4. In ZedGraph, assigning Min or Max also clears the matching auto
            // flag.
            if (asCBStatus == 0)
            {
                graph.GraphPane.YAxis.Scale.MinAuto = true;
                graph.GraphPane.YAxis.Scale.MaxAuto = true;
            }
            else if (asCBStatus == 1)
            {
                graph.GraphPane.YAxis.Scale.Min = -4e-9;
                graph.GraphPane.YAxis.Scale.Max = 4e-9;
            }
            else if (asCBStatus == 2)
            {
                graph.GraphPane.YAxis.Scale.Min = -4e-8;
                graph.GraphPane.YAxis.Scale.Max = 4e-8;
            }
            else if (asCBStatus == 3)
            {
                graph.GraphPane.YAxis.Scale.Min = -4e-7;
                graph.GraphPane.YAxis.Scale.Max = 4e-7;
            }
            else if (asCBStatus ==4)
            {
                graph.GraphPane.YAxis.Scale.Min = -4e-6;
                graph.GraphPane.YAxis.Scale.Max = 4e-6;
            }
            else if (asCBStatus ==5 )
            {
                graph.GraphPane.YAxis.Scale.Min = -4e-5;
                graph.GraphPane.YAxis.Scale.Max = 4e-5;
            }else if (asCBStatus ==6 )
            {
                graph.GraphPane.YAxis.Scale.Min = -4e-4;
                graph.GraphPane.YAxis.Scale.Max = 4e-4;
            }else if (asCBStatus == 7)
            {
                graph.GraphPane.YAxis.Scale.Min = -4e-3;
                graph.GraphPane.YAxis.Scale.Max = 4e-3;
            }else if (asCBStatus == 8)
            {
                graph.GraphPane.YAxis.Scale.Min = -4e-2;
                graph.GraphPane.YAxis.Scale.Max = 4e-2;
            }else if (asCBStatus == 9)
            {
                graph.GraphPane.YAxis.Scale.Min = -4e-1;
                graph.GraphPane.YAxis.Scale.Max = 4e-1;
            }else if (asCBStatus == 10)
            {
                graph.GraphPane.YAxis.Scale.Min = -4 ;
                graph.GraphPane.YAxis.Scale.Max = 4 ;
            }else if (asCBStatus == 11)
            {
                graph.GraphPane.YAxis.Scale.Min = -40;
                graph.GraphPane.YAxis.Scale.Max = 40;
            }else if (asCBStatus == 12)
            {
                graph.GraphPane.YAxis.Scale.Min = -4e2;
                graph.GraphPane.YAxis.Scale.Max = 4e2;
            }else if (asCBStatus == 13)
            {
                graph.GraphPane.YAxis.Scale.Min = -4e3;
                graph.GraphPane.YAxis.Scale.Max = 4e3;
            }else if (asCBStatus == 14)
            {
                graph.GraphPane.YAxis.Scale.Min = -4e4;
                graph.GraphPane.YAxis.Scale.Max = 4e4;
            }else if (asCBStatus == 15)
            {
                graph.GraphPane.YAxis.Scale.Min = -4e5;
                graph.GraphPane.YAxis.Scale.Max = 4e5;
            }else if (asCBStatus == 16)
            {
                graph.GraphPane.YAxis.Scale.Min = -4e6;
                graph.GraphPane.YAxis.Scale.Max = 4e6;
            }else if (asCBStatus == 17)
            {
                graph.GraphPane.YAxis.Scale.Min = -4e7;
                graph.GraphPane.YAxis.Scale.Max = 4e7;
            }
            #endregion
            // Recomputes the axis scales so the new limits or auto flags take effect.
            graph.AxisChange();

        }
        /// <summary>
        /// Selection changes are handled in ssCB_DropDownClosed, which sets ssCBStatus.
        /// </summary>
        void ssCB_SelectedIndexChanged(object sender, EventArgs e)
        {

        }


        //如果数据处于实时状态（简易判断：开始按钮未按下），根据下拉框选项自动修改x轴的范围
        private void UpdateGraphIndex()
        {
            // runButton is enabled only while acquisition is stopped. In that state only the
            // window width changes, and the current Min is kept so the view does not jump.
            if (runButton.Enabled)
            {
                if (ssCBStatus == 0)
                {
                    graph.GraphPane.XAxis.Scale.MaxAuto = true;
                    graph.GraphPane.XAxis.Scale.MinAuto = true;
                }
                else if (ssCBStatus == 1)
                {
                    graph.GraphPane.XAxis.Scale.Max = graph.GraphPane.XAxis.Scale.Min + 10;
                }
                else if (ssCBStatus == 2)
                {
                    graph.GraphPane.XAxis.Scale.Max = graph.GraphPane.XAxis.Scale.Min + 20;
                }
                else if (ssCBStatus == 3)
                {
                    graph.GraphPane.XAxis.Scale.Max = graph.GraphPane.XAxis.Scale.Min + 50;
                }
                else if (ssCBStatus == 4)
                {
                    graph.GraphPane.XAxis.Scale.Max = graph.GraphPane.XAxis.Scale.Min + 100;
                }
                else if (ssCBStatus == 5)
                {
                    graph.GraphPane.XAxis.Scale.Max = graph.GraphPane.XAxis.Scale.Min + 200;
                }
                else if (ssCBStatus == 6)
                {
                    graph.GraphPane.XAxis.Scale.Max = graph.GraphPane.XAxis.Scale.Min + 500;
                }
                else if (ssCBStatus == 7)
                {
                    graph.GraphPane.XAxis.Scale.Max = graph.GraphPane.XAxis.Scale.Min + 1000;
                }
            }
            else
            {
                if (ssCBStatus == 0)
                {
                    graph.GraphPane.XAxis.Scale.MaxAuto = true;
                    graph.GraphPane.XAxis.Scale.MinAuto = true;
                }
                else if (ssCBStatus == 1)
                {
                    // While running, the window slides to the newest points. With 137 points and
                    // "50 Samples", Min is 87 and Max is 137. With 30 points, Min is clamped to 0
                    // and Max is 50.
                    graph.GraphPane.XAxis.Scale.Min = dataList.Count - 10 > 0 ? dataList.Count - 10 : 0;
                    graph.GraphPane.XAxis.Scale.Max = graph.GraphPane.XAxis.Scale.Min + 10;
                }
                else if (ssCBStatus == 2)
                {
                    graph.GraphPane.XAxis.Scale.Min = dataList.Count - 20 > 0 ? dataList.Count - 20 : 0;
                    graph.GraphPane.XAxis.Scale.Max = graph.GraphPane.XAxis.Scale.Min + 20;
                }
                else if (ssCBStatus == 3)
                {
                    graph.GraphPane.XAxis.Scale.Min = dataList.Count - 50 > 0 ? dataList.Count - 50 : 0;
                    graph.GraphPane.XAxis.Scale.Max = graph.GraphPane.XAxis.Scale.Min + 50;
                }
                else if (ssCBStatus == 4)
                {
                    graph.GraphPane.XAxis.Scale.Min = dataList.Count - 100 > 0 ? dataList.Count - 100 : 0;
                    graph.GraphPane.XAxis.Scale.Max = graph.GraphPane.XAxis.Scale.Min + 100;
                }
                else if (ssCBStatus == 5)
                {
                    graph.GraphPane.XAxis.Scale.Min = dataList.Count - 200 > 0 ? dataList.Count - 200 : 0;
                    graph.GraphPane.XAxis.Scale.Max = graph.GraphPane.XAxis.Scale.Min + 200;
                }
                else if (ssCBStatus == 6)
                {
                    graph.GraphPane.XAxis.Scale.Min = dataList.Count - 500 > 0 ? dataList.Count - 500 : 0;
                    graph.GraphPane.XAxis.Scale.Max = graph.GraphPane.XAxis.Scale.Min + 500;
                }
                else if (ssCBStatus == 7)
                {
                    graph.GraphPane.XAxis.Scale.Min = dataList.Count - 1000 > 0 ? dataList.Count - 1000 : 0;
                    graph.GraphPane.XAxis.Scale.Max = graph.GraphPane.XAxis.Scale.Min + 1000;
                }
            }
            graph.AxisChange();
        }

        void functionCB_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        //界面加载
        void MainForm_Load(object sender, EventArgs e)
        {
            //检查配置文件是否存在，如果不存在提示软件安装不完全
            if (!File.Exists(".//inf.config"))
            {
                // Without the config file nothing else is set up: myComPort stays null and the
                // worker thread never starts.
                MessageBox.Show(UsefulString.configNotFoundHint);
                this.Close();
                return;
            }
            #region 界面大小自适应
            // The window fills the desktop working area. The scroll minimum is 40 px smaller, so
            // scrollbars appear only when the window is shrunk below that.
            Rectangle rect = SystemInformation.WorkingArea;
            int width = rect.Width;
            int height = SystemInformation.WorkingArea.Height;
            this.Size = new Size(width, height);
            this.Location = new Point(0, 0);
            this.AutoScrollMinSize = new Size(width - 40, height - 40);
            #endregion

            #region 工具栏文字初始化
            // Index 0 matches the default asCBStatus and ssCBStatus of 0 (automatic). The
            // SelectedIndexChanged handlers are empty, and functionCB_DropDownClosed is not run,
            // so the graph keeps the designer's mouse settings until the user closes that
            // drop-down.
            asCB.SelectedItem = asCB.Items[0];
            ssCB.SelectedItem = ssCB.Items[0];
            functionCB.SelectedItem = functionCB.Items[0];

            asCB.ToolTipText = UsefulString.aasHint;
            ssCB.ToolTipText = UsefulString.assHint;
            functionCB.ToolTipText = UsefulString.panHint;
            #endregion

            #region 菜单control设置
            // Check mark and sampleRate must agree, because sampleRateCheckHandle updates both
            // only when the user clicks.
            sampleRateMenu1.Checked = true;
            sampleRate = 1;
            #endregion
            // The first frame is accepted once its time is at least sampleRate seconds after this
            // moment.
            sampleGetTime = DateTime.Now;

            #region UIcontrol设置
            // Readouts stay hidden until the first frame reaches UpdateLabelReceive.
            holdLabel.Visible = false;
            autoLabel.Visible = false;
            maxLabel.Visible = false;
            minLabel.Visible = false;
            unitLabel.Visible = false;
            dataLabel.Visible = false;


            // The gauge appears on the first UpdatePanReceive call and sits 300 px from the right
            // edge of the working area.
            myPan.Visible = false;
            myPan.Location = new Point(width - 300, 100);
            // This is the cursor-off look, the same styling cursorModeOff applies, because Cursor
            // mode is not active at start.
            X1Label.ForeColor = Color.Gray;
            Y1Label.ForeColor = Color.Gray;
            X2Label.ForeColor = Color.Gray;
            Y2Label.ForeColor = Color.Gray;
            X1X2Label.ForeColor = Color.Gray;
            Y1Y2Label.ForeColor = Color.Gray;

            Font fTemp = new Font("华文彩云", 12, X1Label.Font.Style);
            X1Label.Font = fTemp;
            Y1Label.Font = fTemp;
            X2Label.Font = fTemp;
            Y2Label.Font = fTemp;
            X1X2Label.Font = fTemp;
            Y1Y2Label.Font = fTemp;

            X1DataLabel.ForeColor = Color.Gray;
            Y1DataLabel.ForeColor = Color.Gray;
            X2DataLabel.ForeColor = Color.Gray;
            Y2DataLabel.ForeColor = Color.Gray;
            X1X2DataLabel.ForeColor = Color.Gray;
            Y1Y2DataLabel.ForeColor = Color.Gray;
            X1DataLabel.Text = "";
            Y1DataLabel.Text = "";
            X2DataLabel.Text = "";
            Y2DataLabel.Text = "";
            X1X2DataLabel.Text = "";
            Y1Y2DataLabel.Text = "";

            //data文件对话框设置
            saveFileDialog1.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;                                                     // 设置文件类型为txt 
            saveFileDialog1.RestoreDirectory = true;

            // The graph sits 10 px below the cursor readout row and takes the remaining width and
            // height.
            graph.Location = new Point(180, Y1Label.Height + Y1Label.Location.Y + 10);
            graph.Size = new Size(width - 200, height - graph.Location.Y - 40);
            #endregion

            #region 图像设置
            // The title is blanked, leaving room for the plot and axis titles.
            graph.GraphPane.Title.Text = "";

            graph.GraphPane.XAxis.Title.Text = "Sample No.";
            graph.GraphPane.YAxis.Title.Text = "Amplitude";
            // Stops ZedGraph from adding a magnitude multiplier to the axis titles, since the
            // custom formatters already put suffixes on the tick labels.
            graph.GraphPane.YAxis.Title.IsOmitMag = true;
            graph.GraphPane.XAxis.Title.IsOmitMag = true;
            ((ZedGraph.Label)graph.GraphPane.XAxis.Title).FontSpec.FontColor = Color.Yellow;
            ((ZedGraph.Label)graph.GraphPane.YAxis.Title).FontSpec.FontColor = Color.Yellow;
            ((ZedGraph.Label)graph.GraphPane.XAxis.Title).FontSpec.Size = 9.0f;
            ((ZedGraph.Label)graph.GraphPane.YAxis.Title).FontSpec.Size = 9.0f;
            //init axis range
            graph.GraphPane.XAxis.Scale.Min = 0;
            // These limits apply only until the first run, when UpdataGraphRange and
            // UpdateGraphIndex take over.
            graph.GraphPane.XAxis.Scale.Max = 10;
            graph.GraphPane.YAxis.Scale.Min = 0;
            graph.GraphPane.YAxis.Scale.Max = 40000000;
            //set axis style
            graph.GraphPane.XAxis.Color = Color.Yellow;
            graph.GraphPane.YAxis.Color = Color.Yellow;
            graph.GraphPane.XAxis.Scale.FontSpec.FontColor = Color.Yellow;
            graph.GraphPane.YAxis.Scale.FontSpec.FontColor = Color.Yellow;
            graph.GraphPane.XAxis.Scale.FontSpec.Size = 9.0f;
            graph.GraphPane.YAxis.Scale.FontSpec.Size = 9.0f;
            graph.GraphPane.XAxis.Scale.FontSpec.IsBold = false;
            graph.GraphPane.YAxis.Scale.FontSpec.IsBold = false;
            //init other style
            graph.GraphPane.Chart.Border = new Border(Color.Yellow, 1.0f);
            graph.GraphPane.Fill = new Fill(Color.Black);
            graph.GraphPane.Chart.Fill = new Fill(Color.Black);
            graph.GraphPane.XAxis.MajorTic.Color = Color.Yellow;
            graph.GraphPane.YAxis.MajorTic.Color = Color.Yellow;
            graph.GraphPane.XAxis.MinorTic.Color = Color.Yellow;
            graph.GraphPane.YAxis.MinorTic.Color = Color.Yellow;
            graph.GraphPane.XAxis.MajorGrid.IsVisible = true;
            graph.GraphPane.YAxis.MajorGrid.IsVisible = true;
            graph.GraphPane.XAxis.MajorGrid.Color = Color.Yellow;
            graph.GraphPane.YAxis.MajorGrid.Color = Color.Yellow;
            // ZedGraph's right-click menu is turned off, leaving the form's own menus and toolbar
            // for control.
            graph.IsShowContextMenu = false;


            //data curve and cursor
            dataCurve = graph.GraphPane.AddCurve(null, dataList, Color.LimeGreen, SymbolType.None);
            // Stored options are indexes into the Line Width, Line Style and Point Style menus.
            // Each one is applied with PerformClick, so the menu handler sets both the check marks
            // and dataCurve, which therefore must already exist.
            string lineWidth = ReadInf.GetXML_XmlNodeReader("lineWidth");
            string lineType = ReadInf.GetXML_XmlNodeReader("lineType");
            string pointType = ReadInf.GetXML_XmlNodeReader("pointType");
            int lintWidthIndex = 0, lineTypeIndex = 0, pointTypeIndex = 0;
            try
            {
                // A missing or non-numeric value falls to 0 in the catch block. The finally block
                // then clicks that item, or item 0 when the index is past the end. For example,
                // "3" clicks item "3", giving a line width of 5.
                lintWidthIndex = Convert.ToInt32(lineWidth);
            }
            catch
            {
                lintWidthIndex = 0;
            }
            finally
            {
                if (lintWidthIndex < lineWidthToolStripMenuItem.DropDownItems.Count)
                {
                    lineWidthToolStripMenuItem.DropDownItems[lintWidthIndex].PerformClick();
                }
                else
                {
                    lineWidthToolStripMenuItem.DropDownItems[0].PerformClick();
                }
            }
            //Line style
            try
            {
                // Index 0 here is "Solid", replacing the "Dot" check set in the designer.
                lineTypeIndex = Convert.ToInt32(lineType);
            }
            catch
            {
                lineTypeIndex = 0;
            }
            finally
            {
                if (lineTypeIndex < lineStyleToolStripMenuItem.DropDownItems.Count)
                {
                    lineStyleToolStripMenuItem.DropDownItems[lineTypeIndex].PerformClick();
                }
                else
                {
                    lineStyleToolStripMenuItem.DropDownItems[0].PerformClick();
                }
            }

            // The four cursor curves start with empty lists, so they draw nothing until Cursor
            // mode fills them. Their width stays 1 whatever the Line Width option is.
            redHCurve = graph.GraphPane.AddCurve(null, redHList, Color.Red, SymbolType.None);
            redHCurve.Line.Width = 1.0f;
            blueHCurve = graph.GraphPane.AddCurve(null, blueHList, Color.Blue, SymbolType.None);
            blueHCurve.Line.Width = 1.0f;
            redVCurve = graph.GraphPane.AddCurve(null, redVList, Color.Red, SymbolType.None);
            redVCurve.Line.Width = 1.0f;
            blueVCurve = graph.GraphPane.AddCurve(null, blueVList, Color.Blue, SymbolType.None);
            blueVCurve.Line.Width = 1.0f;
            //point style
            try
            {
                // Point style is applied after the cursor curves exist, but its handler changes
                // only dataCurve.
                pointTypeIndex = Convert.ToInt32(pointType);
            }
            catch
            {
                pointTypeIndex = 0;
            }
            finally
            {
                if (pointTypeIndex < pointStyleToolStripMenuItem.DropDownItems.Count)
                {
                    pointStyleToolStripMenuItem.DropDownItems[pointTypeIndex].PerformClick();
                }
                else
                {
                    pointStyleToolStripMenuItem.DropDownItems[0].PerformClick();
                }
            }


            //X,Y轴单位修改
            graph.GraphPane.XAxis.ScaleFormatEvent += new Axis.ScaleFormatHandler(this.AxisX_ScaleFormatEvent);
            // Both axes use the suffix formatters above instead of ZedGraph's default tick labels.
            graph.GraphPane.YAxis.ScaleFormatEvent += new Axis.ScaleFormatHandler(this.AxisY_ScaleFormatEvent);
            //设置统一
            graph.AxisChange();
            graph.Refresh();

            #endregion

            #region 串口部分初始化
            // Port name comes from the config file, with 2400 baud and no parity. runButton_Click
            // opens the port later.
            portName = ReadInf.GetXML_XmlNodeReader("comportName");
            myComPort = new ComPort(2400, Parity.None, portName);
            #endregion

            // Moves the readout panel just right of the 179 px left strip that holds the gauge and
            // text log.
            dataLayoutPanel.Location = new Point(180, 100);

            //回调线程绑定
            restartTimerInvoke = new RestartInvoke(this.RestartTimer);
            // Every delegate is bound before the thread starts, because process may call
            // BeginInvoke with them on its first pass.
            mi = new MyInvoke(this.UpdateTxtReceive);
            labelInvoke = new LabelInvoke(this.UpdateLabelReceive);
            panIvoke = new PanInvoke(this.UpdatePanReceive);
            graphInvoke = new GraphInvoke(this.UpdateGrahpReceive);
            restartInvoke = new RestartInvoke(this.ClearGraphList);
            //开始数据消费线程
            xiaofeiThread = new Thread(new ThreadStart(this.process));
            xiaofeiThread.IsBackground = true; //语句执行结束之前的强制性终止，请设置为线程的背景线程
            // Started last, once the port object, graph curves and delegates are all ready.
            xiaofeiThread.Start();
        }

        /// <summary>
        /// Runs for the life of the form. Each pass parses whatever has been queued, then sleeps
        /// 100 ms.
        /// </summary>
        public void process()
        {
            while (true)
            {
                Queue<DataMeta> metaList;
                // The lock is held only while parsing, so myReceived can keep queuing bytes while
                // results are sent to the UI.
                lock (myData) metaList = DataProc.dataProccess(myData, DateTime.Now);
                while (metaList.Count > 0)
                {
                    DataMeta dataMetaTemp = metaList.Dequeue();
                    TimeSpan ts = dataMetaTemp.time.Subtract(sampleGetTime);
                    // TotalSeconds is truncated before the comparison. With sampleRate 2, a gap of
                    // 1.9 s gives 1 and the frame is skipped; a gap of 2.3 s gives 2 and it is
                    // accepted. Only accepted frames reach the log and graph, while labels and the
                    // gauge update for every frame.
                    if ((int)ts.TotalSeconds >= sampleRate)
                    {
                        // The next interval is measured from this frame's own timestamp, not from
                        // the current time.
                        sampleGetTime = dataMetaTemp.time;
                        string tempTextRecOut = DataProc.getTextOut(dataMetaTemp);
                        // BeginInvoke does not wait, so UI updates queue in the order they are
                        // posted here.
                        this.BeginInvoke(mi, new Object[] { tempTextRecOut });
                        //修改底量程核取得外单位
                        if (!currentUnit.Equals(DataProc.getRange(dataMetaTemp) + DataProc.getUnit(dataMetaTemp)))
                        {
                            // Written on this worker thread. The cursor readouts read it on the UI
                            // thread.
                            currentUnit = DataProc.getRange(dataMetaTemp) + DataProc.getUnit(dataMetaTemp);
                        }

                        //清除记录数据判断
                        //修改取得外单位
                        if (!isUpdate.Equals(DataProc.getUnit(dataMetaTemp)))
                        {
                            //如果内存数据单位为logic，而数据为v不做更新
                            if (isUpdate.Equals("Logic") && DataProc.getUnit(dataMetaTemp).Equals("V"))
                            {
                                // A switch from Logic to V, or from V to Logic, records the new
                                // unit but keeps the plotted data.
                                isUpdate = DataProc.getUnit(dataMetaTemp);
                            }
                            else if (isUpdate.Equals("V") && DataProc.getUnit(dataMetaTemp).Equals("Logic"))
                            {
                                isUpdate = DataProc.getUnit(dataMetaTemp);
                            }
                            else if (!DataProc.getUnit(dataMetaTemp).Equals(""))
                            {
                                // Any other non-empty unit change, including the first unit after
                                // "", clears the graph. An empty unit leaves isUpdate as it was.
                                isUpdate = DataProc.getUnit(dataMetaTemp);
                                // Queued before graphInvoke, so the clear runs on the UI thread
                                // before this frame's point is added.
                                this.BeginInvoke(restartInvoke);
                            }

                        }
                        // Sends the value to plot, the value for cursor readouts and the unit for
                        // the Y axis title.
                        this.BeginInvoke(graphInvoke, new Object[] {
                        DataProc.getGraphNumber(dataMetaTemp),DataProc.getGraphShowNumber(dataMetaTemp),DataProc.getUnit(dataMetaTemp)});

                    }
                    // Sent for every parsed frame, even those the sample-rate check skipped, so
                    // the readout stays current.
                    this.BeginInvoke(labelInvoke, new Object[] {
                    DataProc.getLabelValue(dataMetaTemp),DataProc.getRange(dataMetaTemp)+DataProc.getUnit(dataMetaTemp),
                    DataProc.isMax(dataMetaTemp),DataProc.isMin(dataMetaTemp),DataProc.isAuto(dataMetaTemp),DataProc.isHold(dataMetaTemp),DataProc.getMaxString(dataMetaTemp),DataProc.isBattery(dataMetaTemp)});
                    // The gauge range is passed as +range and −range, with the current value
                    // between them.
                    this.BeginInvoke(panIvoke, new Object[] {
                    DataProc.getPanRange(dataMetaTemp),-DataProc.getPanRange(dataMetaTemp),DataProc.getPanValue(dataMetaTemp)});
                }
                // Sets the polling rate: bytes that arrive wait at most about 100 ms before
                // parsing.
                Thread.Sleep(100);
            }


        }
        //部分文本设置
        //只读
        void recText_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Discarding key presses keeps recText holding only received lines, which
            // UpdateTxtReceive copies into textCurrentText.
            e.Handled = true;
        }

        /// <summary>
        /// The first start goes through InitPort; later starts just reopen the port. Both paths set
        /// up the same state: buttons swapped, graph and cursors cleared, axis ranges reapplied,
        /// stale bytes dropped and the timeout timer started.
        /// </summary>
        void runButton_Click(object sender, EventArgs e)
        {
            //判断是否是第一次开始
            if (!myComPort.HasInit())
            {
                //第一次
                myComPort.InitPort(2400, Parity.None, portName);
                //判断是否正确的得到串口信号
                if (!myComPort.HasInit())
                {
                    // If the port still reports not initialised, the user is told and nothing
                    // changes.
                    MessageBox.Show(UsefulString.comConnectErrorHist);
                    return;

                }
                myComPort.Open();
                // The hasAddEvent check keeps myReceived from being subscribed twice across stop
                // and start.
                if (!myComPort.hasAddEvent())
                {
                    myComPort.Received += new PortDataReceivedEventHandle(myReceived);
                }
                runButton.Enabled = false;
                startToolStripMenuItem.Enabled = false;
                this.runButton.Image = global::Meter_View.Properties.Resources.run_off;
                this.stopButton.Enabled = true;
                stopToolStripMenuItem.Enabled = true;
                this.stopButton.Image = global::Meter_View.Properties.Resources.stop_on;
                // Set to false on start and back to true in stopButton_Click.
                myComPort.ReceiveEventFlag = false;
                //清除数据显存图像

                this.ClearGraphList();
                this.cursorLineClear();
                this.UpdataGraphRange();
                this.UpdateGraphIndex();
                // Drops bytes queued before this start, so old data is not parsed into the new
                // run.
                lock (myData) myData.Clear();
                timeOutTimer.Start();
                graph.Refresh();

            }
            else
            {
                // Exceptions from reopening the port are caught and reported as a connection
                // error.
                try
                {
                    // Once the gauge reaches 100%, starting is refused until the buffer is
                    // cleared.
                    if (bettery1.Percentage < 100)
                    {
                        myComPort.Open();
                        if (!myComPort.hasAddEvent())
                        {
                            myComPort.Received += new PortDataReceivedEventHandle(myReceived);
                        }
                        runButton.Enabled = false;
                        startToolStripMenuItem.Enabled = false;
                        this.runButton.Image = global::Meter_View.Properties.Resources.run_off;
                        this.stopButton.Enabled = true;
                        stopToolStripMenuItem.Enabled = true;
                        this.stopButton.Image = global::Meter_View.Properties.Resources.stop_on;
                        myComPort.ReceiveEventFlag = false;
                        //清除数据显存图像

                        this.ClearGraphList();
                        this.cursorLineClear();
                        this.UpdataGraphRange();
                        this.UpdateGraphIndex();
                        lock (myData) myData.Clear();
                        timeOutTimer.Start();
                        graph.Refresh();
                    }
                    else
                    {
                        MessageBox.Show(UsefulString.memoryHint);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(UsefulString.comConnectErrorHist);
                }
            }
        }

        void stopButton_Click(object sender, EventArgs e)
        {
            // The port is not closed here; only timeOutTimer_Tick closes it. The worker thread
            // keeps polling, but the queue is emptied.
            stopButton.Enabled = false;
            stopToolStripMenuItem.Enabled = false;
            this.stopButton.Image = global::Meter_View.Properties.Resources.stop_off;
            runButton.Enabled = true;
            startToolStripMenuItem.Enabled = true;
            runButton.Image = global::Meter_View.Properties.Resources.run_on;
            myComPort.ReceiveEventFlag = true;
            lock (myData) myData.Clear();
            // No timeout prompts appear while acquisition is stopped.
            timeOutTimer.Stop();
        }

        //采样率选项
        void sampleRateCheckHandle(object sender, EventArgs e)
        {
            string temp;
            foreach (ToolStripMenuItem item in sampleRateMenu.DropDownItems)
            {
                // ToolStripItem.ToString returns the item's Text, so the clicked item is matched
                // by its caption. The loop checks that item and unchecks all the others.
                temp = sender.ToString();
                if (temp.Equals(item.ToString()))
                {
                    item.Checked = true;
                    // The trailing "s" is removed before conversion, so "30s" becomes 30 seconds.
                    sampleRate = Convert.ToInt32(temp.Substring(0, temp.Length - 1));
                }
                else
                {
                    item.Checked = false;
                }
            }
        }

        void lineWidthCheckHandle(object sender, EventArgs e)
        {
            int lineWidth = 0;
            int count = 0;
            foreach (ToolStripMenuItem item in lineWidthToolStripMenuItem.DropDownItems)
            {
                string temp = sender.ToString();
                if (temp.Equals(item.ToString()))
                {
                    item.Checked = true;
                    lineWidth = Convert.ToInt32(temp);
                }
                else
                {
                    item.Checked = false;
                }
                count++;
            }
            // The menu number is offset by 2: "0" gives a 2 px line and "5" gives 7 px.
            dataCurve.Line.Width = lineWidth + 2;
            graph.Invalidate();
        }

        void lineStyleCheckHandle(object sender, EventArgs e)
        {
            string lineStyle = "";
            int count = 0;
            foreach (ToolStripMenuItem item in lineStyleToolStripMenuItem.DropDownItems)
            {
                string temp = sender.ToString();
                if (temp.Equals(item.ToString()))
                {
                    item.Checked = true;
                    lineStyle = temp;
                }
                else
                {
                    item.Checked = false;
                }
                count++;
            }
            switch (lineStyle)
            {
                case "Solid":
                    dataCurve.Line.Style = System.Drawing.Drawing2D.DashStyle.Solid;
                    dataCurve.Line.StepType = StepType.NonStep;
                    break;
                case "Step":
                    // "Step" keeps a solid pen but draws each value as a rearward step instead of
                    // a slope.
                    dataCurve.Line.Style = System.Drawing.Drawing2D.DashStyle.Solid;
                    dataCurve.Line.StepType = StepType.RearwardStep;
                    break;
                case "Dash":
                    dataCurve.Line.Style = System.Drawing.Drawing2D.DashStyle.Dash;
                    dataCurve.Line.StepType = StepType.NonStep;
                    break;
                case "Dot":
                    dataCurve.Line.Style = System.Drawing.Drawing2D.DashStyle.Dot;
                    dataCurve.Line.StepType = StepType.NonStep;
                    break;
                case "Dash Dot":
                    dataCurve.Line.Style = System.Drawing.Drawing2D.DashStyle.DashDot;
                    dataCurve.Line.StepType = StepType.NonStep;
                    break;
            }
            graph.Invalidate();
        }

        void pointStyleCheckHandle(object sender, EventArgs e)
        {
            string pointStyle = "";
            foreach (ToolStripMenuItem item in pointStyleToolStripMenuItem.DropDownItems)
            {
                string temp = sender.ToString();
                if (temp.Equals(item.ToString()))
                {
                    item.Checked = true;
                    pointStyle = temp;
                }
                else
                {
                    item.Checked = false;
                }
            }
            // The marker is set from the caption. The "Asterish" item maps to ZedGraph's XCross,
            // and "Cross" maps to Plus. The two "Empty" styles use a transparent fill with a red
            // border.
            switch (pointStyle)
            {
                case "None":
                    dataCurve.Symbol.Type = SymbolType.None;
                    break;
                case "Empty Square":
                    dataCurve.Symbol.Type = ZedGraph.SymbolType.Square;
                    dataCurve.Symbol.Fill = new Fill(Color.Transparent);
                    dataCurve.Symbol.Border.Color = Color.Red;
                    break;
                case "Solid Square":
                    dataCurve.Symbol.Type = ZedGraph.SymbolType.Square;
                    dataCurve.Symbol.Fill = new Fill(Color.Red);
                    dataCurve.Symbol.Border.Color = Color.Red;
                    break;
                case "Empty Diamond":
                    dataCurve.Symbol.Type = ZedGraph.SymbolType.Diamond;
                    dataCurve.Symbol.Fill = new Fill(Color.Transparent);
                    dataCurve.Symbol.Border.Color = Color.Red;
                    break;
                case "Solid Diamond":
                    dataCurve.Symbol.Type = ZedGraph.SymbolType.Diamond;
                    dataCurve.Symbol.Fill = new Fill(Color.Red);
                    dataCurve.Symbol.Border.Color = Color.Red;
                    break;
                case "Asterish":
                    dataCurve.Symbol.Type = ZedGraph.SymbolType.XCross;
                    dataCurve.Symbol.Fill = new Fill(Color.Red);
                    dataCurve.Symbol.Border.Color = Color.Red;
                    break;
                case "Cross":
                    dataCurve.Symbol.Type = ZedGraph.SymbolType.Plus;
                    dataCurve.Symbol.Fill = new Fill(Color.Red);
                    dataCurve.Symbol.Border.Color = Color.Red;
                    break;
            }
            graph.Invalidate();
        }

        void gridLineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Grid lines and the chart border are toggled together, and the check mark records the
            // state.
            if (gridLineToolStripMenuItem.Checked)
            {
                gridLineToolStripMenuItem.Checked = false;
                graph.GraphPane.XAxis.MajorGrid.IsVisible = false;
                graph.GraphPane.YAxis.MajorGrid.IsVisible = false;
                graph.GraphPane.Chart.Border.IsVisible = false;
                graph.AxisChange();
            }
            else
            {
                gridLineToolStripMenuItem.Checked = true;
                graph.GraphPane.XAxis.MajorGrid.IsVisible = true;
                graph.GraphPane.YAxis.MajorGrid.IsVisible = true;
                graph.GraphPane.Chart.Border.IsVisible = true;
                graph.AxisChange();
            }
            graph.Invalidate();
        }


        /// <summary>
        /// Runs on the UI thread for each accepted frame. Ranges are reapplied first, so the
        /// sliding window uses the count before the new point. With 137 points and "50 Samples" the
        /// window is 87 to 137, and the new point lands on the right edge at X 137.
        /// </summary>
        private void UpdateGrahpReceive(double data, double showdata, string unit)
        {

            //如果数据单位发生更改，则修改Y轴比例
            UpdataGraphRange();

            //如果数据采样时效发生更改，则修改X轴范围
            UpdateGraphIndex();

            //设置单位
            graph.GraphPane.YAxis.Title.Text = unit;
            //取得X1，X2数据
            double X1Data = 0, Y1Data = 0, X2Data = 0, Y2Data = 0;
            int flag = 0;
            // Items[2] is "Cursor". If the cursors are shown, their positions are saved and the
            // lines cleared, so they can be redrawn across the new axis limits once the point is
            // added.
            if ((functionCB.SelectedItem.Equals(functionCB.Items[2]) && redHList.Count > 0))
            {
                X1Data = redVList[0].X;
                Y1Data = redHList[0].Y;
                X2Data = blueVList[0].X;
                Y2Data = blueHList[0].Y;
                flag = 1;
                this.cursorLineClear();

            }
            //绘图

            double xTemp = data;
            // The X value is the count before adding, which keeps each X equal to its index in
            // both lists.
            double i = dataList.Count;
            dataList.Add(i, xTemp);
            dataShowList.Add(showdata);
            graph.AxisChange();

            //游标移动
            if (functionCB.SelectedItem.Equals(functionCB.Items[2]))
            {
                // With flag 0 (no cursors were shown), nothing is redrawn, so the cursors stay
                // hidden.
                this.UpdateCursorLine(X1Data, Y1Data, X2Data, Y2Data, flag);
            }
            //刷新绘图
            graph.Invalidate();
        }

        //更新游标
        private void UpdateCursorLine(double redPointX, double redPointY, double bluePointX, double bluePointY, int flag)
        {
            // Each cursor line is rebuilt as two points spanning the current axis limits, at the
            // saved X and Y.
            if (flag == 1)
            {
                double minX = graph.GraphPane.XAxis.Scale.Min;
                double maxX = graph.GraphPane.XAxis.Scale.Max;
                double minY = graph.GraphPane.YAxis.Scale.Min;
                double maxY = graph.GraphPane.YAxis.Scale.Max;

                redHList.Add(minX, redPointY);
                redHList.Add(maxX, redPointY);
                redVList.Add(redPointX, minY);
                redVList.Add(redPointX, maxY);

                blueHList.Add(minX, bluePointY);
                blueHList.Add(maxX, bluePointY);
                blueVList.Add(bluePointX, minY);
                blueVList.Add(bluePointX, maxY);
                // X values are whole indexes, so truncating them to int loses nothing.
                UpdateXYLabel((int)redPointX, (int)bluePointX);
            }
        }

        //更新游标参数label
        private void UpdateXYLabel(int redPointX, int bluePointX)
        {
            // X1 and Y1 show the blue cursor and X2 and Y2 the red one, matching the label
            // colours. Both X values must be valid indexes into dataShowList.
            X1DataLabel.Text = bluePointX.ToString() + "s";
            // "{0:0.#}" keeps at most one decimal, so 3.14159 shows as "3.1".
            Y1DataLabel.Text = string.Format("{0:0.#}", dataShowList[bluePointX]) + currentUnit;
            X2DataLabel.Text = redPointX.ToString() + "s";
            Y2DataLabel.Text = string.Format("{0:0.#}", dataShowList[redPointX]) + currentUnit;

            //  X1-X2 Y1-Y2计算
            X1X2DataLabel.Text = Math.Abs(redPointX - bluePointX).ToString() + "s";
            Y1Y2DataLabel.Text = string.Format("{0:0.#}", Math.Abs(dataShowList[redPointX] - dataShowList[bluePointX])) + currentUnit;
        }

        //更新数据panel
        private void UpdatePanReceive(int max, int min, double current)
        {

            // The first frame makes the gauge visible; after that it only moves.
            myPan.Visible = true;
            myPan.MaxMain = max;
            myPan.MinMain = min;
            myPan.V = current;
        }

        //重画图形
        private void ClearGraphList()
        {
            // Both lists are cleared together so the matching indexes stay aligned.
            dataList.Clear();
            dataShowList.Clear();
            // The cursors index the cleared data, so they go with it.
            this.cursorLineClear();
            graph.AxisChange();
            graph.Refresh();
        }

        //更新数据label
        private void UpdateLabelReceive(string strData, string strUnit, bool isMax, bool isMin, bool isAuto, bool isHold, string maxString, bool isBattery)
        {
            // Every indicator's visibility follows the current frame's flags. maxLabel also takes
            // its text from maxString, while minLabel keeps its designer text.
            if (isHold)
            {
                this.holdLabel.Visible = true;
            }
            else
            {
                this.holdLabel.Visible = false;
            }
            if (isAuto)
            {
                this.autoLabel.Visible = true;
            }
            else
            {
                autoLabel.Visible = false;
            }

            //电池量
            if (isBattery)
            {
                lowBatteryLabel.Visible = true;
            }
            else
            {
                lowBatteryLabel.Visible = false;
            }


            if (isMax)
            {
                this.maxLabel.Visible = true;
                this.maxLabel.Text = maxString;
            }
            else
            {
                this.maxLabel.Visible = false;
            }
            if (isMin)
            {
                this.minLabel.Visible = true;
            }
            else
            {
                minLabel.Visible = false;
            }
            this.dataLabel.Visible = true;
            this.dataLabel.Text = strData;
            this.unitLabel.Visible = true;
            this.unitLabel.Text = strUnit;
        }


        //更新文本
        private void UpdateTxtReceive(String str)
        {
            // A new page starts whenever the count before adding is a multiple of textLength: at
            // 0, 1000, 2000 lines. With 1000 lines stored, the box is cleared, the 1001st line
            // makes page 2, and Up is enabled.
            if (textList.Count % textLength == 0)
            {
                recText.Clear();
                textCurrentText = "";
            }
            textList.Add(str);
            // The index only increases here. If the user has paged back, a new line jumps the view
            // to the newest page and restores its saved text before appending.
            if (textCurrentIndex < (textList.Count - 1) / textLength + 1)
            {
                textCurrentIndex = (textList.Count - 1) / textLength + 1;

                downButton.Image = global::Meter_View.Properties.Resources.down_off;
                downButton.Enabled = false;
                if (textCurrentIndex > 1)
                {
                    upButton.Image = global::Meter_View.Properties.Resources.up_on;
                    upButton.Enabled = true;
                }
                else
                {
                    upButton.Image = global::Meter_View.Properties.Resources.up_off;
                    upButton.Enabled = false;
                }
                recText.Text = textCurrentText;
            }

            recText.ScrollToCaret();
            this.recText.AppendText(str + "\n");
            textCurrentText = recText.Text;

            // The gauge shows the share of maxDataLength used, truncated. 43200 lines out of 86400
            // give 50.
            bettery1.Percentage = (int)((Convert.ToDouble(textList.Count) / Convert.ToDouble(this.maxDataLength)) * 100);
            if (bettery1.Percentage >= 100)
            {
                // At 100% acquisition stops and the user is warned. runButton_Click then refuses
                // to restart until the buffer is cleared.
                stopButton.PerformClick();
                MessageBox.Show(UsefulString.memoryHint);
            }

        }

        //清除数据类表
        private void ClearTextList()
        {
            // With the index at 0, the next received line counts as page 1 and resets the Up and
            // Down buttons.
            recText.Clear();
            textList.Clear();
            textCurrentIndex = 0;
        }


        private void clearButton_Click(object sender, EventArgs e)
        {
            // After confirmation, the order is: stop, clear text and graph, reset the gauge, start
            // again. Acquisition therefore restarts even if it was stopped before.
            if (MessageBox.Show(UsefulString.clearMemoryHint, UsefulString.productName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                stopButton.PerformClick();
                this.ClearTextList();
                this.ClearGraphList();
                bettery1.Percentage = 0;
                runButton.PerformClick();
            }
        }

        private void zoomButton_Click(object sender, EventArgs e)
        {
            // Undoes every zoom and pan step and returns the graph to its full view.
            graph.ZoomOutAll(graph.GraphPane);
        }

        private void fillToBaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles a blue fill under the curve, using a transparent fill when off.
            if (fillToBaseToolStripMenuItem.Checked)
            {
                fillToBaseToolStripMenuItem.Checked = false;
                dataCurve.Line.Fill = new Fill(Color.Transparent);
                graph.Invalidate();
            }
            else
            {
                fillToBaseToolStripMenuItem.Checked = true;
                dataCurve.Line.Fill = new Fill(Color.Blue);
                graph.Invalidate();
            }

        }

        private void cursorModeOn()
        {

            // Colours the labels to match their cursors: light blue for cursor 1 (blue lines), red
            // for cursor 2, yellow for the differences.
            X1Label.ForeColor = Color.LightBlue;
            Y1Label.ForeColor = Color.LightBlue;
            X2Label.ForeColor = Color.Red;
            Y2Label.ForeColor = Color.Red;
            X1X2Label.ForeColor = Color.Yellow;
            Y1Y2Label.ForeColor = Color.Yellow;

            Font fTemp = new Font("宋体", 12, X1Label.Font.Style);
            X1Label.Font = fTemp;
            Y1Label.Font = fTemp;
            X2Label.Font = fTemp;
            Y2Label.Font = fTemp;
            X1X2Label.Font = fTemp;
            Y1Y2Label.Font = fTemp;

            X1DataLabel.ForeColor = Color.LightBlue;
            Y1DataLabel.ForeColor = Color.LightBlue;
            X2DataLabel.ForeColor = Color.Red;
            Y2DataLabel.ForeColor = Color.Red;
            X1X2DataLabel.ForeColor = Color.Yellow;
            Y1Y2DataLabel.ForeColor = Color.Yellow;
        }

        private void cursorModeOff()
        {
            X1Label.ForeColor = Color.Gray;
            Y1Label.ForeColor = Color.Gray;
            X2Label.ForeColor = Color.Gray;
            Y2Label.ForeColor = Color.Gray;
            X1X2Label.ForeColor = Color.Gray;
            Y1Y2Label.ForeColor = Color.Gray;

            Font fTemp = new Font("华文彩云", 12, X1Label.Font.Style);
            X1Label.Font = fTemp;
            Y1Label.Font = fTemp;
            X2Label.Font = fTemp;
            Y2Label.Font = fTemp;
            X1X2Label.Font = fTemp;
            Y1Y2Label.Font = fTemp;

            X1DataLabel.ForeColor = Color.Gray;
            Y1DataLabel.ForeColor = Color.Gray;
            X2DataLabel.ForeColor = Color.Gray;
            Y2DataLabel.ForeColor = Color.Gray;
            X1X2DataLabel.ForeColor = Color.Gray;
            Y1Y2DataLabel.ForeColor = Color.Gray;

            // Leaving Cursor mode also removes the cursor lines from the graph.
            cursorLineClear();
        }

        private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Called when the dialog is confirmed. The dialog keeps FileName, so later Save clicks
            // write to the same file without asking.
            this.saveRecText(saveFileDialog1.FileName);
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // An empty FileName means no file has been chosen yet.
            if (saveFileDialog1.FileName != "")
            {
                this.saveRecText(saveFileDialog1.FileName);
            }
            else
            {
                saveFileDialog1.ShowDialog();
            }
        }

        private void saveRecText(string name)
        {
            // FileMode.Create replaces any existing file. Every stored line is written, not just
            // the page on screen.
            FileStream fs = new FileStream(name, FileMode.Create, FileAccess.Write);
            // The text is written in the gb2312 code page, one line per entry.
            StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("gb2312"));
            try
            {
                foreach (String item in textList)
                {
                    sw.WriteLine(item);
                }
                sw.Flush();
            }
            catch (System.Exception)
            {
                MessageBox.Show("Save error...");
            }
            finally
            {
                // The writer is closed before its stream; a write error shows a message and still
                // reaches this cleanup.
                if (sw != null)
                {
                    sw.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog1.ShowDialog();
        }

        private void printButton_Click(object sender, EventArgs e)
        {
            // Prints ZedGraph's own print document for the graph. Print errors are shown as a
            // message.
            printDialog1.Document = this.graph.PrintDocument;
            if (printDialog1.ShowDialog() != DialogResult.Cancel)
            {
                try
                {
                    printDialog1.Document.Print();
                }
                catch (Exception a)
                {
                    MessageBox.Show(a.Message);
                }
            }
        }
        /// <summary>
        /// Attached only in Cursor mode. It converts the mouse position to graph coordinates,
        /// collects the visible data points, and moves whichever cursor line mouse-down selected so
        /// it snaps to a data point.
        /// </summary>
        private bool graph_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            PointF mousePt = new PointF(e.X, e.Y);
            GraphPane pane = sender.MasterPane.FindChartRect(mousePt);
            if (pane != null)
            {

                double x, y;
                pane.ReverseTransform(mousePt, out x, out y);

                List<PointPair> plist = new List<PointPair>();
                // Only points inside the X window are searched. With Min -3.5, Max 20.7 and 15
                // points, min becomes 0 after ceiling and clamping, max is capped at 14, and all
                // 15 points are taken.
                if (graph.GraphPane.XAxis.Scale.Min < dataList.Count - 1 && graph.GraphPane.XAxis.Scale.Max >= 0)
                {
                    int min = (int)Math.Ceiling(graph.GraphPane.XAxis.Scale.Min);
                    int max = (int)Math.Floor(graph.GraphPane.XAxis.Scale.Max);

                    min = min >= 0 ? min : min = 0;
                    max = max > dataList.Count - 1 ? dataList.Count - 1 : max;

                    plist.AddRange(dataList.GetRange(min, max + 1 - min));
                }
                if (redHSelected)
                {
                    // Points are sorted by Y. The first one at or below the mouse Y within one Y
                    // minor step is chosen, and the scan stops at the first point above the mouse.
                    plist.Sort(sortByY);
                    for (int i = 0; i < plist.Count; i++)
                    {
                        if (y >= plist[i].Y && Math.Abs(y - plist[i].Y) < graph.GraphPane.YAxis.Scale.MinorStep)
                        {
                            // The old red lines are removed first, so each list goes back to
                            // exactly two points.
                            redCursorLineClear();
                            redHList.Add(graph.GraphPane.XAxis.Scale.Max, plist[i].Y);
                            redHList.Add(graph.GraphPane.XAxis.Scale.Min, plist[i].Y);
                            redVList.Add(plist[i].X, graph.GraphPane.YAxis.Scale.Max);
                            redVList.Add(plist[i].X, graph.GraphPane.YAxis.Scale.Min);
                            graph.Invalidate();
                            // The blue cursor exists here, because mouse-down selects a line only
                            // when blueHList has points.
                            UpdateXYLabel((int)plist[i].X, (int)blueVList[0].X);
                            break;
                        }
                        else if (y < plist[i].Y)
                        {
                            break;
                        }
                    }
                }
                else if (redVSelected)
                {
                    //修改炫光线
                    plist.Sort(sortByX);
                    for (int i = 0; i < plist.Count; i++)
                    {
                        // Vertical lines snap only within a tenth of the X minor step to the right
                        // of a sample. With a minor step of 1, the mouse must be within 0.1 of a
                        // sample.
                        if (x >= plist[i].X && Math.Abs(x - plist[i].X) < graph.GraphPane.XAxis.Scale.MinorStep / 10)
                        {
                            redCursorLineClear();
                            redHList.Add(graph.GraphPane.XAxis.Scale.Max, plist[i].Y);
                            redHList.Add(graph.GraphPane.XAxis.Scale.Min, plist[i].Y);
                            redVList.Add(plist[i].X, graph.GraphPane.YAxis.Scale.Max);
                            redVList.Add(plist[i].X, graph.GraphPane.YAxis.Scale.Min);
                            graph.Invalidate();
                            UpdateXYLabel((int)plist[i].X, (int)blueVList[0].X);
                            break;
                        }
                        else if (x < plist[i].X)
                        {
                            break;
                        }

                    }
                }
                else if (blueHSeleted)
                {
                    //修改炫光线
                    plist.Sort(sortByY);
                    for (int i = 0; i < plist.Count; i++)
                    {
                        if (y >= plist[i].Y && Math.Abs(y - plist[i].Y) < graph.GraphPane.YAxis.Scale.MinorStep)
                        {
                            blueCursorLineClear();
                            blueHList.Add(graph.GraphPane.XAxis.Scale.Max, plist[i].Y);
                            blueHList.Add(graph.GraphPane.XAxis.Scale.Min, plist[i].Y);
                            blueVList.Add(plist[i].X, graph.GraphPane.YAxis.Scale.Max);
                            blueVList.Add(plist[i].X, graph.GraphPane.YAxis.Scale.Min);
                            graph.Invalidate();
                            UpdateXYLabel((int)redVList[0].X, (int)plist[i].X);
                            break;
                        }
                        else if (y < plist[i].Y)
                        {
                            break;
                        }
                    }
                } //修改炫光线
                else if (blueVSeleted)
                {
                    plist.Sort(sortByX);
                    for (int i = 0; i < plist.Count; i++)
                    {
                        if (x >= plist[i].X && Math.Abs(x - plist[i].X) < graph.GraphPane.XAxis.Scale.MinorStep / 10)
                        {
                            blueCursorLineClear();
                            blueHList.Add(graph.GraphPane.XAxis.Scale.Max, plist[i].Y);
                            blueHList.Add(graph.GraphPane.XAxis.Scale.Min, plist[i].Y);
                            blueVList.Add(plist[i].X, graph.GraphPane.YAxis.Scale.Max);
                            blueVList.Add(plist[i].X, graph.GraphPane.YAxis.Scale.Min);
                            graph.Invalidate();
                            UpdateXYLabel((int)redVList[0].X, (int)plist[i].X);
                            break;
                        }
                        else if (x < plist[i].X)
                        {
                            break;
                        }

                    }
                }

            }
            // Returning false lets ZedGraph carry on with its default mouse handling.
            return false;

        }

        private void graph_MouseMove(object sender, MouseEventArgs e)
        {
            // Resets the pointer to an arrow on every move over the graph.
            this.graph.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// Selects at most one cursor line, checked in order: red vertical, red horizontal, blue
        /// vertical, blue horizontal. The tolerance is a tenth of the minor step on each axis; with
        /// an X minor step of 2, the mouse must be within 0.2 of the red X. Nothing happens while
        /// the cursors are hidden.
        /// </summary>
        private bool graph_MouseDownEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            PointF mousePt = new PointF(e.X, e.Y);
            GraphPane pane = sender.MasterPane.FindChartRect(mousePt);
            if (pane != null && blueHList.Count > 0)
            {

                double x, y;
                pane.ReverseTransform(mousePt, out x, out y);
                double redPointX = redVList[0].X;
                double redPointY = redHList[0].Y;
                double bluePointX = blueVList[0].X;
                double bluePointY = blueHList[0].Y;
                if (Math.Abs(x - redPointX) < graph.GraphPane.XAxis.Scale.MinorStep / 10)
                {
                    redVSelected = true;
                    return false;
                }
                else if (Math.Abs(y - redPointY) < graph.GraphPane.YAxis.Scale.MinorStep / 10)
                {
                    redHSelected = true;
                    return false;
                }
                else if (Math.Abs(x - bluePointX) < graph.GraphPane.XAxis.Scale.MinorStep / 10)
                {
                    blueVSeleted = true;
                    return false;
                }
                else if (Math.Abs(y - bluePointY) < graph.GraphPane.YAxis.Scale.MinorStep / 10)
                {
                    blueHSeleted = true;
                    return false;
                }

            }
            return false;
        }

        private bool graph_MouseUpEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            // Only the left button ends a drag; the drag flags stay set until it is released.
            if (e.Button.Equals(MouseButtons.Left))
            {
                blueHSeleted = false;
                blueVSeleted = false;
                redHSelected = false;
                redVSelected = false;
            }
            return false;
        }
        private int sortByX(PointPair a, PointPair b)
        {
            // Orders points by X and breaks ties by Y, both ascending.
            if (a.X > b.X)
            {
                return 1;
            }
            else if (a.X < b.X)
            {
                return -1;
            }
            //当x相同时，比较Y
            else
            {
                if (a.Y < b.Y)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
        }

        private int sortByY(PointPair a, PointPair b)
        {
            // Orders points by Y and breaks ties by X, both ascending.
            if (a.Y > b.Y)
            {
                return 1;
            }
            else if (a.Y < b.Y)
            {
                return -1;
            }
            //当Y相同时，比较X
            else
            {
                if (a.X < b.X)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
        }
        private void cursorLineClear()
        {
            redCursorLineClear();
            blueCursorLineClear();
            // Refresh redraws at once. The single-colour helpers below do not redraw, so their
            // callers invalidate the graph.
            graph.Refresh();
        }
        private void redCursorLineClear()
        {
            redHList.Clear();
            redVList.Clear();
        }
        private void blueCursorLineClear()
        {
            blueHList.Clear();
            blueVList.Clear();
        }
        private void exitButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing asks first; the worker thread is ended only once the answer is Yes.
                // Any exception here is ignored.
                this.Close();
            }
            catch
            {

            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only after Load has read a port name. With "--" the form closes
            // without asking.
            if (portName != "--")
            {
                if (MessageBox.Show(UsefulString.quitHint, UsefulString.productName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Options are saved, acquisition stopped and the worker thread ended before
                    // the form is allowed to close.
                    saveCurrenOption();
                    stopButton.PerformClick();
                    //强制终止线程
                    xiaofeiThread.Abort();
                    e.Cancel = false;

                }
                else
                {
                    // Cancelling keeps the form open with acquisition and the worker thread
                    // unchanged.
                    e.Cancel = true;
                }
            }
        }

        private void timeOutTimer_Tick(object sender, EventArgs e)
        {
            // Fires after the designer's 15000 ms interval with no data, since RestartTimer resets
            // it on each chunk. It stops first so no further ticks arrive while a message box is
            // open.
            timeOutTimer.Stop();
            //如果数据超时或接受到windows发来的noti，判断为含有串口移出的可能
            if (isMayBeComOut)
            {
                try
                {
                    MessageBox.Show(UsefulString.comConnectOutErrorHist);
                    this.stopButton.PerformClick();
                    // After a removal notice, acquisition stops and the port is closed. Errors
                    // during this are ignored.
                    myComPort.Close();
                }
                catch
                {
                }
            }
            else
            {
                //串口处没有问题，返回正常读取模式
                if (MessageBox.Show(UsefulString.timeOutHint, UsefulString.productName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // Yes waits another full interval; No stops acquisition.
                    timeOutTimer.Start();

                }
                else
                {
                    //退出数据显示
                    this.stopButton.PerformClick();
                }
            }
        }

        private void helpButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the help file by a path relative to the working directory through the
                // shell. Failures are shown as a message.
                Process.Start(".\\Resources\\meterview.chm");
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message.ToString());
            }
        }
        //存储option

        private void saveCurrenOption()
        {
            // Stores the position of each menu's checked item, the same indexes MainForm_Load
            // reads back. With no item checked, 0 is stored. cursorIndex holds the point style and
            // is saved under "pointType".
            int cursorIndex = 0, lineStyleIndex = 0, lineWidthIndex = 0;
            int temp = 0;
            foreach (ToolStripMenuItem item in pointStyleToolStripMenuItem.DropDownItems)
            {
                if (item.Checked)
                {
                    cursorIndex = temp;
                }
                temp++;
            }
            temp = 0;
            foreach (ToolStripMenuItem item in lineStyleToolStripMenuItem.DropDownItems)
            {
                if (item.Checked)
                {
                    lineStyleIndex = temp;
                }
                temp++;
            }
            temp = 0;
            foreach (ToolStripMenuItem item in lineWidthToolStripMenuItem.DropDownItems)
            {
                if (item.Checked)
                {
                    lineWidthIndex = temp;
                }
                temp++;
            }
            try
            {
                ReadInf.SetXmlNode("lineType", lineStyleIndex.ToString());
                ReadInf.SetXmlNode("lineWidth", lineWidthIndex.ToString());
                ReadInf.SetXmlNode("pointType", cursorIndex.ToString());
            }
            catch
            {
                //设置option写文件失败无响应
            }
        }
        

        #endregion

        #region 消息拦截

        #endregion

        #region 工具条菜单文字显示
        private void upButton_Click(object sender, EventArgs e)
        {
            textCurrentIndex--;
            if (textCurrentIndex == 1)
            {
                upButton.Enabled = false;
                this.upButton.Image = global::Meter_View.Properties.Resources.up_off;
            }
            downButton.Enabled = true;

            this.downButton.Image = global::Meter_View.Properties.Resources.down_on;

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < textLength; i++)
            {
                sb.AppendLine(textList[(textCurrentIndex - 1) * textLength + i]);
            }
            recText.Text = sb.ToString();


        }

        private void downButton_Click(object sender, EventArgs e)
        {

            textCurrentIndex++;
            int flagToTextLength = textLength;
            // Reaching the last page disables Down. That page holds only the lines past the full
            // pages, so with 2350 lines page 3 shows 350, and with 2000 lines page 2 shows 1000.
            if (textCurrentIndex == (textList.Count - 1) / textLength + 1)
            {
                downButton.Enabled = false;
                this.downButton.Image = global::Meter_View.Properties.Resources.down_off;
                flagToTextLength = (textList.Count - 1) % textLength + 1;
            }
            upButton.Enabled = true;
            this.upButton.Image = global::Meter_View.Properties.Resources.up_on;

            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < flagToTextLength; i++)
            {
                sb.AppendLine(textList[(textCurrentIndex - 1) * textLength + i]);
            }
            recText.Text = sb.ToString();

        }
        private void asCB_DropDownClosed(object sender, EventArgs e)
        {
            //图像文字切换
            if (asCB.SelectedItem.Equals(asCB.Items[0]))
            {
                // The tooltip switches between the automatic hint and the manual hint.
                asCB.ToolTipText = UsefulString.aasHint;
            }
            else
            {
                asCB.ToolTipText = UsefulString.masHint;
            }
            //Y轴范围切换
            for (int i = 0; i < 18; i++)
            {
                if (asCB.SelectedItem.Equals(asCB.Items[i]))
                {
                    asCBStatus = i;
                }
            }
            // The new range is applied at once instead of waiting for the next sample.
            this.UpdataGraphRange();
            graph.Invalidate();
        }

        private void ssCB_DropDownClosed(object sender, EventArgs e)
        {
            if (ssCB.SelectedItem.Equals(ssCB.Items[0]))
            {
                ssCB.ToolTipText = UsefulString.assHint;
            }
            else
            {
                ssCB.ToolTipText = UsefulString.mssHint;
            }
            //X轴范围切换

            for (int i = 0; i < 8; i++)
            {
                // Looks for the selected position among the 8 items and stores it as ssCBStatus.
                if (ssCB.SelectedItem.Equals(ssCB.Items[i]))
                {
                    ssCBStatus = i;
                }
            }
            this.UpdateGraphIndex();
            graph.Invalidate();
        }

        private void functionCB_DropDownClosed(object sender, EventArgs e)
        {
            // Zoom: the left button zooms. Removing the cursor handlers is harmless when they are
            // not attached, and the cursor labels are greyed.
            if (functionCB.SelectedItem.Equals(functionCB.Items[0]))
            {
                graph.ZoomButtons = MouseButtons.Left;
                graph.PanButtons2 = MouseButtons.None;
                graph.MouseDownEvent -= new ZedGraphControl.ZedMouseEventHandler(this.graph_MouseDownEvent);
                graph.MouseUpEvent -= new ZedGraphControl.ZedMouseEventHandler(this.graph_MouseUpEvent);
                graph.MouseMoveEvent -= new ZedGraphControl.ZedMouseEventHandler(this.graph_MouseMoveEvent);
                cursorModeOff();
                functionCB.ToolTipText = UsefulString.zoomHint;
            }
            else if (functionCB.SelectedItem.Equals(functionCB.Items[1]))
            {
                // Pan: the left button pans through PanButtons2, and zoom is turned off.
                graph.ZoomButtons = MouseButtons.None;
                graph.PanButtons2 = MouseButtons.Left;
                graph.MouseDownEvent -= new ZedGraphControl.ZedMouseEventHandler(this.graph_MouseDownEvent);
                graph.MouseUpEvent -= new ZedGraphControl.ZedMouseEventHandler(this.graph_MouseUpEvent);
                graph.MouseMoveEvent -= new ZedGraphControl.ZedMouseEventHandler(this.graph_MouseMoveEvent);
                cursorModeOff();
                functionCB.ToolTipText = UsefulString.panHint;


            }
            else if (functionCB.SelectedItem.Equals(functionCB.Items[2]))
            {

                graph.ZoomButtons = MouseButtons.None;
                graph.PanButtons2 = MouseButtons.None;

                // Cursor mode disables zoom and pan so left drags move the cursors instead. The
                // handlers are removed first, so choosing Cursor again does not add them twice.
                graph.MouseDownEvent -= new ZedGraphControl.ZedMouseEventHandler(this.graph_MouseDownEvent);
                graph.MouseUpEvent -= new ZedGraphControl.ZedMouseEventHandler(this.graph_MouseUpEvent);
                graph.MouseMoveEvent -= new ZedGraphControl.ZedMouseEventHandler(this.graph_MouseMoveEvent);
                graph.MouseDownEvent += new ZedGraphControl.ZedMouseEventHandler(this.graph_MouseDownEvent);
                graph.MouseUpEvent += new ZedGraphControl.ZedMouseEventHandler(this.graph_MouseUpEvent);
                graph.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(this.graph_MouseMoveEvent);

                // Both cursors start at the same point. With no data they are cleared. When the
                // last point lies before or inside the view, they go on the last point. When the
                // data runs past the view, they go on the sample at the middle of the view.
                double minX = graph.GraphPane.XAxis.Scale.Min;
                double maxX = graph.GraphPane.XAxis.Scale.Max;
                double minY = graph.GraphPane.YAxis.Scale.Min;
                double maxY = graph.GraphPane.YAxis.Scale.Max;



                if (dataList.Count == 0)
                {
                    cursorLineClear();
                }
                else if (dataList.Count > 0 && dataList.Count < minX)
                {
                    cursorLineClear();
                    redHList.Add(minX, dataList[dataList.Count - 1].Y);
                    redHList.Add(maxX, dataList[dataList.Count - 1].Y);
                    redVList.Add(dataList[dataList.Count - 1].X, minY);
                    redVList.Add(dataList[dataList.Count - 1].X, maxY);

                    blueHList.Add(minX, dataList[dataList.Count - 1].Y);
                    blueHList.Add(maxX, dataList[dataList.Count - 1].Y);
                    blueVList.Add(dataList[dataList.Count - 1].X, minY);
                    blueVList.Add(dataList[dataList.Count - 1].X, maxY);
                    UpdateXYLabel((int)dataList[dataList.Count - 1].X, (int)dataList[dataList.Count - 1].X);
                    graph.Invalidate();
                }
                else if (dataList.Count > 0 && dataList.Count >= minX && dataList.Count <= maxX)
                {
                    cursorLineClear();
                    redHList.Add(minX, dataList[dataList.Count - 1].Y);
                    redHList.Add(maxX, dataList[dataList.Count - 1].Y);
                    redVList.Add(dataList[dataList.Count - 1].X, minY);
                    redVList.Add(dataList[dataList.Count - 1].X, maxY);

                    blueHList.Add(minX, dataList[dataList.Count - 1].Y);
                    blueHList.Add(maxX, dataList[dataList.Count - 1].Y);
                    blueVList.Add(dataList[dataList.Count - 1].X, minY);
                    blueVList.Add(dataList[dataList.Count - 1].X, maxY);
                    UpdateXYLabel((int)dataList[dataList.Count - 1].X, (int)dataList[dataList.Count - 1].X);
                    graph.Invalidate();
                }
                else if (dataList.Count > 0 && dataList.Count > graph.GraphPane.XAxis.Scale.Max)
                {
                    cursorLineClear();
                    // Picks the middle of the view, truncated and clamped at 0. A view from 100 to
                    // 200 with 500 points puts both cursors on sample 150.
                    int a = (int)((maxX + minX) / 2) >= 0 ? (int)((maxX + minX) / 2) : 0;
                    redHList.Add(minX, dataList[a].Y);
                    redHList.Add(maxX, dataList[a].Y);
                    redVList.Add(dataList[a].X, minY);
                    redVList.Add(dataList[a].X, maxY);

                    blueHList.Add(minX, dataList[a].Y);
                    blueHList.Add(maxX, dataList[a].Y);
                    blueVList.Add(dataList[a].X, minY);
                    blueVList.Add(dataList[a].X, maxY);
                    UpdateXYLabel((int)dataList[a].X, (int)dataList[a].X);
                    graph.Invalidate();
                }
                // Applied after the lines are placed, so the readouts and their colours match the
                // new cursors.
                cursorModeOn();
                functionCB.ToolTipText = UsefulString.cursorsHint;
            }
        }



        //帮助
        private void conentToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // The Help menu item opens the same help file as the toolbar button.
            helpButton_Click(sender, e);

        }
        #endregion

    }
}
