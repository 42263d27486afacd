/*
 * Edits two device image settings held in the parent form's config store: a blur switch with its
 * radius, and a gray-level curve whose two middle points can be dragged. Load copies stored values
 * into the controls while noCheck is true, so the change events raised by those assignments write
 * nothing back. After that, each user action writes with SET_CFG and then calls
 * DeviceConfigDataSend(0). The chart's mouse handlers share LastPoint, LastColor and
 * IsChangePoint: a move highlights and drags a point, and the mouse-up commits it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace 合杰DPM设备配置工具Winform
{
    public class FormAdvanceImgProc : Form
    {
        public FormAdvanceImgProc(FormMain parent)
        {
            InitializeComponent();
            FormParent = parent;
        }
     
        #region 界面控件事件函数
        private void FormAdvanceImgProc_Load(object sender, EventArgs e)
        {
            // Assigning Checked below raises CheckedChanged, and this flag keeps that handler from
            // writing the loaded value straight back.
            noCheck = true;
            // The switch is read as the same pair that ChbGaussBlurSw_CheckedChanged writes, key
            // 0x0940 with 64 when on and 0 when off.
            if (FormParent.DeviceCfgRead.READ_CFG(0x0940, 64))
                {
                    ChbGaussBlurSw.Checked = true;
                    TrbGaussBlurR.Enabled = true;
                }
            else
                {
                    ChbGaussBlurSw.Checked = false;
                    TrbGaussBlurR.Enabled = false; 
                }

            // Only a positive stored value replaces the designer default of 5, because the track
            // bar's range starts at 1.
            if (FormParent.DeviceCfgRead.GET_CFG(0xdbff) > 0)
                TrbGaussBlurR.Value = FormParent.DeviceCfgRead.GET_CFG(0xdbff);

            // Points 1 and 2 are the movable middle points, stored as x1, y1, x2, y2 under 0xdcff
            // to 0xdfff. The end points stay at (0,0) and (255,255).
            ChartGrayEnhance.Series[0].Points[1].XValue = FormParent.DeviceCfgRead.GET_CFG(0xdcff);
            ChartGrayEnhance.Series[0].Points[1].YValues[0] = FormParent.DeviceCfgRead.GET_CFG(0xddff);
            ChartGrayEnhance.Series[0].Points[2].XValue = FormParent.DeviceCfgRead.GET_CFG(0xdeff);
            ChartGrayEnhance.Series[0].Points[2].YValues[0] = FormParent.DeviceCfgRead.GET_CFG(0xdfff);
            noCheck = false;
        }

        private void TrbGaussBlurR_ValueChanged(object sender, EventArgs e)
        {
            // The read-only text box only mirrors the slider, so it follows every change,
            // including those made during Load.
            TxbGaussBlurR.Text = TrbGaussBlurR.Value.ToString();
        }

        private void TrbGaussBlurR_MouseUp(object sender, MouseEventArgs e)
        {
            if(!noCheck)
            {
            // The radius is sent only on mouse release, so a drag across many values produces one
            // send.
            FormParent.DeviceCfgRead.SET_CFG(0xdbff, (ushort)TrbGaussBlurR.Value);
            FormParent.DeviceConfigDataSend(0);
            }
        }
        #endregion

        /// <summary>
        /// Checking enables the radius slider and writes 64 to 0x0940, and unchecking disables it
        /// and writes 0. Either way the new value is sent at once.
        /// </summary>
        private void ChbGaussBlurSw_CheckedChanged(object sender, EventArgs e)
        {
            if (!noCheck)
            {
            if (ChbGaussBlurSw.Checked)
            {
                TrbGaussBlurR.Enabled = true;
                FormParent.DeviceCfgRead.SET_CFG(0x0940, 64);
                FormParent.DeviceConfigDataSend(0);
            }
            else
            {
                TrbGaussBlurR.Enabled = false; 
                FormParent.DeviceCfgRead.SET_CFG(0x0940, 0);
                FormParent.DeviceConfigDataSend(0);
            }
            }
        }

        /// <summary>
        /// LastPoint is the last middle point highlighted, and LastColor is its marker color from
        /// before it turned red.
        /// </summary>
        DataPoint LastPoint;
        Color LastColor;

        /// <summary>
        /// Pixels map to curve values as x = e.X − 47 and y = 272 − e.Y, one pixel per unit, held
        /// within 0–255. A cursor at (117, 232) gives (70, 40).
        /// </summary>
        private void ChartGrayEnhance_MouseMove(object sender, MouseEventArgs e)
        {
            // The previous highlight is undone on every move, so only the point under the cursor
            // stays red.
            if (LastPoint != null)
            {
                if (LastColor != LastPoint.MarkerColor)
                    LastPoint.MarkerColor = LastColor;
            }
            HitTestResult res = ChartGrayEnhance.HitTest(e.X, e.Y);
            if (res.ChartElementType == ChartElementType.DataPoint)
            {
                int i = res.PointIndex;
                DataPoint dp = res.Series.Points[i];//dp即是你要点击的点。

                // This test keeps the fixed end points from ever being picked. It also skips a
                // middle point whose x or y sits at 0 or 255.
                if (dp.XValue != 255 && dp.YValues[0] != 255 && dp.XValue != 0 && dp.YValues[0] != 0)
                {
                    LastPoint = dp;
                    LastColor = LastPoint.MarkerColor;
                    dp.MarkerColor = Color.Red;
                }
            }
              // The drag moves LastPoint even after the cursor leaves it, so a fast move keeps
              // hold of the point.
              if (e.Button == MouseButtons.Left)
              {
                  if (LastPoint != null)
                  {
                      IsChangePoint = true;
                      LastPoint.XValue = Math.Max(0, Math.Min(255, e.X - PointOx));
                      LastPoint.YValues[0] = Math.Max(0, Math.Min(255, PointOy - e.Y));
                  }
              }
        }

        private void ChartGrayEnhance_MouseUp(object sender, MouseEventArgs e)
        {
            // Only a mouse-up that follows a drag writes anything. The four curve values are
            // truncated to UInt16 and sent in one call.
            if (IsChangePoint)
            {
                IsChangePoint = false;

                if (!noCheck)
                {
                    FormParent.DeviceCfgRead.SET_CFG(0xdcff, (UInt16)ChartGrayEnhance.Series[0].Points[1].XValue);
                    FormParent.DeviceCfgRead.SET_CFG(0xddff, (UInt16)ChartGrayEnhance.Series[0].Points[1].YValues[0]);
                    FormParent.DeviceCfgRead.SET_CFG(0xdeff, (UInt16)ChartGrayEnhance.Series[0].Points[2].XValue);
                    FormParent.DeviceCfgRead.SET_CFG(0xdfff, (UInt16)ChartGrayEnhance.Series[0].Points[2].YValues[0]);
                    FormParent.DeviceConfigDataSend(0);
                }
            }
        }

        /// <summary>
        /// These pixel offsets match the chart size and location set in InitializeComponent, so
        /// changing that layout shifts the mapping.
        /// </summary>
        int PointOy = 272;
        int PointOx = 47;

        bool IsChangePoint = false;


        private void BtnRecover_Click(object sender, EventArgs e)
        {
         
            if (!noCheck)
            {
                // The defaults 70, 40, 180 and 240 are the same middle points the designer builds.
                FormParent.DeviceCfgRead.SET_CFG(0xdcff, 70);
                FormParent.DeviceCfgRead.SET_CFG(0xddff, 40);
                FormParent.DeviceCfgRead.SET_CFG(0xdeff, 180);
                FormParent.DeviceCfgRead.SET_CFG(0xdfff, 240);
                FormParent.DeviceConfigDataSend(0);

                ChartGrayEnhance.Series[0].Points[1].XValue = 70;
                ChartGrayEnhance.Series[0].Points[1].YValues[0] = 40;
                ChartGrayEnhance.Series[0].Points[2].XValue = 180;
                ChartGrayEnhance.Series[0].Points[2].YValues[0] = 240;
            }
        }

        /// <summary>
        /// FormParent supplies the DeviceCfgRead store and the DeviceConfigDataSend call used by
        /// every handler.
        /// </summary>
        FormMain FormParent;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a four-point line series with x at 0, 70, 180 and 255 and first y values at 0,
        /// 40, 240 and 255. It also builds a 1–32 radius slider that starts disabled at 5.
        /// </summary>
        private void InitializeComponent()
        {
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            DataPoint dataPoint1 = new DataPoint(0D, "0,0");
            DataPoint dataPoint2 = new DataPoint(70D, "40,0");
            DataPoint dataPoint3 = new DataPoint(180D, "240,0");
            DataPoint dataPoint4 = new DataPoint(255D, "255,0");
            this.GrbGrayEnhanceSetting = new GroupBox();
            this.ChartGrayEnhance = new Chart();
            this.GrbGaussBlur = new GroupBox();
            this.LabGaussBlurR = new Label();
            this.TxbGaussBlurR = new TextBox();
            this.ChbGaussBlurSw = new CheckBox();
            this.TrbGaussBlurR = new TrackBar();
            this.BtnRecover = new Button();
            this.GrbGrayEnhanceSetting.SuspendLayout();
            ((ISupportInitialize)(this.ChartGrayEnhance)).BeginInit();
            this.GrbGaussBlur.SuspendLayout();
            ((ISupportInitialize)(this.TrbGaussBlurR)).BeginInit();
            this.SuspendLayout();
            // 
            // GrbGrayEnhanceSetting
            // 
            this.GrbGrayEnhanceSetting.Controls.Add(this.BtnRecover);
            this.GrbGrayEnhanceSetting.Controls.Add(this.ChartGrayEnhance);
            this.GrbGrayEnhanceSetting.Location = new Point(12, 12);
            this.GrbGrayEnhanceSetting.Name = "GrbGrayEnhanceSetting";
            this.GrbGrayEnhanceSetting.Size = new Size(320, 301);
            this.GrbGrayEnhanceSetting.TabIndex = 0;
            this.GrbGrayEnhanceSetting.TabStop = false;
            this.GrbGrayEnhanceSetting.Text = "对比度增强";
            // 
            // ChartGrayEnhance
            // 
            this.ChartGrayEnhance.BackColor = Color.Transparent;
            chartArea1.AxisX.ArrowStyle = AxisArrowStyle.Triangle;
            chartArea1.AxisX.Crossing = double.MinValue;
            chartArea1.AxisX.InterlacedColor = Color.Transparent;
            chartArea1.AxisX.Interval = 32D;
            chartArea1.AxisX.IntervalType = DateTimeIntervalType.Number;
            chartArea1.AxisX.MajorGrid.Interval = 16D;
            chartArea1.AxisX.MajorGrid.LineColor = Color.Gray;
            chartArea1.AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
            chartArea1.AxisX.Maximum = 256D;
            chartArea1.AxisX.Minimum = 0D;
            chartArea1.AxisY.ArrowStyle = AxisArrowStyle.Triangle;
            chartArea1.AxisY.Interval = 32D;
            chartArea1.AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.MajorGrid.Interval = 16D;
            chartArea1.AxisY.MajorGrid.LineColor = Color.Gray;
            chartArea1.AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
            chartArea1.AxisY.Maximum = 256D;
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.BackColor = Color.Transparent;
            chartArea1.Name = "ChartArea1";
            this.ChartGrayEnhance.ChartAreas.Add(chartArea1);
            legend1.BackColor = Color.Transparent;
            legend1.Enabled = false;
            legend1.IsDockedInsideChartArea = false;
            legend1.Name = "Legend1";
            this.ChartGrayEnhance.Legends.Add(legend1);
            this.ChartGrayEnhance.Location = new Point(-7, 7);
            this.ChartGrayEnhance.Name = "ChartGrayEnhance";
            series1.BorderWidth = 2;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = SeriesChartType.Line;
            series1.Legend = "Legend1";
            series1.MarkerBorderColor = Color.Transparent;
            series1.MarkerColor = Color.Salmon;
            series1.MarkerSize = 10;
            series1.MarkerStyle = MarkerStyle.Circle;
            series1.Name = "拐点";
            dataPoint1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            dataPoint1.IsValueShownAsLabel = false;
            dataPoint1.Label = "";
            dataPoint1.LabelBorderDashStyle = ChartDashStyle.Dash;
            dataPoint1.LabelBorderWidth = 1;
            dataPoint1.LabelForeColor = Color.Red;
            dataPoint1.LegendText = "";
            dataPoint2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            dataPoint2.Label = "(#VALX，#VALY)";
            dataPoint2.LabelBorderWidth = 1;
            dataPoint2.LabelForeColor = Color.Red;
            dataPoint3.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            dataPoint3.IsValueShownAsLabel = true;
            dataPoint3.Label = "(#VALX，#VALY)";
            dataPoint3.LabelForeColor = Color.Red;
            dataPoint3.LabelFormat = "";
            series1.Points.Add(dataPoint1);
            series1.Points.Add(dataPoint2);
            series1.Points.Add(dataPoint3);
            series1.Points.Add(dataPoint4);
            series1.XValueType = ChartValueType.Int32;
            series1.YValuesPerPoint = 2;
            series1.YValueType = ChartValueType.Int32;
            this.ChartGrayEnhance.Series.Add(series1);
            this.ChartGrayEnhance.Size = new Size(323, 310);
            this.ChartGrayEnhance.TabIndex = 1;
            this.ChartGrayEnhance.MouseMove += new MouseEventHandler(this.ChartGrayEnhance_MouseMove);
            this.ChartGrayEnhance.MouseUp += new MouseEventHandler(this.ChartGrayEnhance_MouseUp);
            // 
            // GrbGaussBlur
            // 
            this.GrbGaussBlur.Controls.Add(this.LabGaussBlurR);
            this.GrbGaussBlur.Controls.Add(this.TxbGaussBlurR);
            this.GrbGaussBlur.Controls.Add(this.ChbGaussBlurSw);
            this.GrbGaussBlur.Controls.Add(this.TrbGaussBlurR);
            this.GrbGaussBlur.Location = new Point(7, 348);
            this.GrbGaussBlur.Name = "GrbGaussBlur";
            this.GrbGaussBlur.Size = new Size(325, 75);
            this.GrbGaussBlur.TabIndex = 1;
            this.GrbGaussBlur.TabStop = false;
            this.GrbGaussBlur.Text = "图像融合调节";
            // 
            // LabGaussBlurR
            // 
            this.LabGaussBlurR.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.LabGaussBlurR.AutoSize = true;
            this.LabGaussBlurR.Location = new Point(165, 52);
            this.LabGaussBlurR.Name = "LabGaussBlurR";
            this.LabGaussBlurR.Size = new Size(95, 12);
            this.LabGaussBlurR.TabIndex = 24;
            this.LabGaussBlurR.Text = "融合半径(1-32):";
            // 
            // TxbGaussBlurR
            // 
            this.TxbGaussBlurR.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.TxbGaussBlurR.Location = new Point(268, 49);
            this.TxbGaussBlurR.Name = "TxbGaussBlurR";
            this.TxbGaussBlurR.ReadOnly = true;
            this.TxbGaussBlurR.Size = new Size(30, 21);
            this.TxbGaussBlurR.TabIndex = 23;
            this.TxbGaussBlurR.Text = "5";
            // 
            // ChbGaussBlurSw
            // 
            this.ChbGaussBlurSw.AutoSize = true;
            this.ChbGaussBlurSw.Location = new Point(16, 51);
            this.ChbGaussBlurSw.Name = "ChbGaussBlurSw";
            this.ChbGaussBlurSw.Size = new Size(72, 16);
            this.ChbGaussBlurSw.TabIndex = 4;
            this.ChbGaussBlurSw.Text = "图像融合";
            this.ChbGaussBlurSw.UseVisualStyleBackColor = true;
            this.ChbGaussBlurSw.CheckedChanged += new EventHandler(this.ChbGaussBlurSw_CheckedChanged);
            // 
            // TrbGaussBlurR
            // 
            this.TrbGaussBlurR.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.TrbGaussBlurR.Enabled = false;
            this.TrbGaussBlurR.Location = new Point(6, 15);
            this.TrbGaussBlurR.Maximum = 32;
            this.TrbGaussBlurR.Minimum = 1;
            this.TrbGaussBlurR.Name = "TrbGaussBlurR";
            this.TrbGaussBlurR.Size = new Size(300, 45);
            this.TrbGaussBlurR.TabIndex = 1;
            this.TrbGaussBlurR.Value = 5;
            this.TrbGaussBlurR.ValueChanged += new EventHandler(this.TrbGaussBlurR_ValueChanged);
            this.TrbGaussBlurR.MouseUp += new MouseEventHandler(this.TrbGaussBlurR_MouseUp);
            // 
            // BtnRecover
            // 
            this.BtnRecover.Location = new Point(295, 63);
            this.BtnRecover.Name = "BtnRecover";
            this.BtnRecover.Size = new Size(23, 146);
            this.BtnRecover.TabIndex = 2;
            this.BtnRecover.Text = "恢复默认曲线";
            this.BtnRecover.UseVisualStyleBackColor = true;
            this.BtnRecover.Click += new EventHandler(this.BtnRecover_Click);
            // 
            // FormAdvanceImgProc
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(345, 435);
            this.Controls.Add(this.GrbGaussBlur);
            this.Controls.Add(this.GrbGrayEnhanceSetting);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormAdvanceImgProc";
            this.Text = "高级图像设置";
            this.Load += new EventHandler(this.FormAdvanceImgProc_Load);
            this.GrbGrayEnhanceSetting.ResumeLayout(false);
            ((ISupportInitialize)(this.ChartGrayEnhance)).EndInit();
            this.GrbGaussBlur.ResumeLayout(false);
            this.GrbGaussBlur.PerformLayout();
            ((ISupportInitialize)(this.TrbGaussBlurR)).EndInit();
            this.ResumeLayout(false);
        }

        #region GDI Redesign
        private System.ComponentModel.IContainer components;
        private GroupBox GrbGrayEnhanceSetting;
        private GroupBox GrbGaussBlur;
        private TrackBar TrbGaussBlurR;
        private CheckBox ChbGaussBlurSw;
        private TextBox TxbGaussBlurR;
        private Label LabGaussBlurR;
        private Chart ChartGrayEnhance;
        private Button BtnRecover;
        /// <summary>
        /// noCheck starts true so that no handler writes before Load has finished filling the
        /// controls.
        /// </summary>
        private bool noCheck = true;
        #endregion
    }
}
