using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using BrivaNo.Communication.Functions;
using BrivaNo.Communication.Localization;
using BrivaNo.Communication.PositionLoader;

namespace BrivaNo.Tools.UC_TAB_Loading
{
	/// <summary>
	/// Contents of the loading box: the report name, the loading stage, a progress bar and the
	/// estimated time left. LoadingPage drives it, partly from the report's worker thread.
	/// </summary>
	public class UC_TL_Loading : LoadXtraUserControl
	{
		public LocalizableButtonEdit buttonEdit__UCTLL_ReportName;
		public MyProgressBar barEditItem_UCTLL_ProgressBar;
		public LocalizableBarStaticItem barStaticItem_UCTLL_EstimatedTime;
		private LocalizableLabel label_UCTLL_State;
		private LoadBarManager barManager_UCTLL;
		private LoadBar bar_UCTLL;
		private BarDockControl barDockControlBottom;

		/// <summary>
		/// When the current stage began; the estimated time is measured from it.
		/// </summary>
		private DateTime stageStart = DateTime.Now;

		private static readonly string[] stateStrings = { "Calculating...", "Loading...", "Drawing..." };

		public UC_TL_Loading()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Index of the report stream (Dispatcher.CreateReport) whose loading is shown.
		/// </summary>
		public int index { get; set; }

		/// <summary>
		/// Shows the percentage and the time left at the rate so far; safe from any thread.
		/// </summary>
		public void SetPercent(int percent)
		{
			if (this.InvokeRequired && this.IsHandleCreated)
			{
				this.BeginInvoke(new MethodInvoker(delegate { this.SetPercent(percent); }));
				return;
			}
			this.barEditItem_UCTLL_ProgressBar.EditValue = Math.Max(0, Math.Min(100, percent));
			// Nothing is estimated before the first percent is done.
			if (percent > 0 && percent <= 100)
			{
				TimeSpan elapsed = DateTime.Now - this.stageStart;
				TimeSpan left = TimeSpan.FromSeconds(Math.Round(elapsed.TotalSeconds * (100 - percent) / percent));
				this.barStaticItem_UCTLL_EstimatedTime.Caption = left.ToString();
			}
			else
				this.barStaticItem_UCTLL_EstimatedTime.Caption = "";
		}

		/// <summary>
		/// Shows the stage's name and starts timing it; safe from any thread. Num (loading done)
		/// keeps the last name.
		/// </summary>
		public void SetState(LoadingPage.States state)
		{
			if (this.InvokeRequired && this.IsHandleCreated)
			{
				this.BeginInvoke(new MethodInvoker(delegate { this.SetState(state); }));
				return;
			}
			this.stageStart = DateTime.Now;
			if (state >= LoadingPage.States.Calculating && state < LoadingPage.States.Num)
			{
				this.label_UCTLL_State.DefaultString = stateStrings[(int)state];
				this.label_UCTLL_State.RefreshLocal();
			}
		}

		public override void RefreshLocal()
		{
			base.RefreshLocal();
			this.buttonEdit__UCTLL_ReportName.RefreshLocal();
			this.label_UCTLL_State.RefreshLocal();
			this.barManager_UCTLL.RefreshLocal();
		}

		private void InitializeComponent()
		{
			this.buttonEdit__UCTLL_ReportName = new LocalizableButtonEdit();
			this.label_UCTLL_State = new LocalizableLabel();
			this.barManager_UCTLL = new LoadBarManager();
			this.bar_UCTLL = new LoadBar();
			this.barEditItem_UCTLL_ProgressBar = new MyProgressBar();
			this.barStaticItem_UCTLL_EstimatedTime = new LocalizableBarStaticItem();
			this.barDockControlBottom = new BarDockControl();
			((System.ComponentModel.ISupportInitialize)(this.barManager_UCTLL)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonEdit__UCTLL_ReportName
			// 
			this.buttonEdit__UCTLL_ReportName.Location = new Point(16, 16);
			this.buttonEdit__UCTLL_ReportName.Name = "buttonEdit__UCTLL_ReportName";
			this.buttonEdit__UCTLL_ReportName.Properties.ReadOnly = true;
			this.buttonEdit__UCTLL_ReportName.Size = new Size(304, 20);
			this.buttonEdit__UCTLL_ReportName.TabIndex = 0;
			// 
			// label_UCTLL_State
			// 
			this.label_UCTLL_State.BackColor = Color.Transparent;
			this.label_UCTLL_State.DefaultString = stateStrings[0];
			this.label_UCTLL_State.Location = new Point(16, 56);
			this.label_UCTLL_State.Name = "label_UCTLL_State";
			this.label_UCTLL_State.Size = new Size(304, 24);
			this.label_UCTLL_State.Text = stateStrings[0];
			// 
			// barManager_UCTLL
			// 
			this.barManager_UCTLL.AllowCustomization = false;
			this.barManager_UCTLL.AllowQuickCustomization = false;
			this.barManager_UCTLL.Bars.AddRange(new Bar[] { this.bar_UCTLL });
			this.barManager_UCTLL.DockControls.Add(this.barDockControlBottom);
			this.barManager_UCTLL.Form = this;
			this.barManager_UCTLL.Items.AddRange(new BarItem[] { this.barEditItem_UCTLL_ProgressBar, this.barStaticItem_UCTLL_EstimatedTime });
			this.barManager_UCTLL.MaxItemId = 2;
			// 
			// bar_UCTLL
			// 
			this.bar_UCTLL.BarName = "Loading";
			this.bar_UCTLL.DockStyle = BarDockStyle.Bottom;
			this.bar_UCTLL.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
				new LinkPersistInfo(this.barEditItem_UCTLL_ProgressBar),
				new LinkPersistInfo(this.barStaticItem_UCTLL_EstimatedTime)});
			this.bar_UCTLL.OptionsBar.DrawDragBorder = false;
			this.bar_UCTLL.OptionsBar.UseWholeRow = true;
			this.bar_UCTLL.Text = "Loading";
			// 
			// barEditItem_UCTLL_ProgressBar
			// 
			this.barEditItem_UCTLL_ProgressBar.Id = 0;
			this.barEditItem_UCTLL_ProgressBar.Name = "barEditItem_UCTLL_ProgressBar";
			this.barEditItem_UCTLL_ProgressBar.Width = 200;
			// 
			// barStaticItem_UCTLL_EstimatedTime
			// 
			this.barStaticItem_UCTLL_EstimatedTime.Id = 1;
			this.barStaticItem_UCTLL_EstimatedTime.Name = "barStaticItem_UCTLL_EstimatedTime";
			this.barStaticItem_UCTLL_EstimatedTime.TextAlignment = StringAlignment.Near;
			// 
			// UC_TL_Loading
			// 
			this.Controls.Add(this.label_UCTLL_State);
			this.Controls.Add(this.buttonEdit__UCTLL_ReportName);
			this.Controls.Add(this.barDockControlBottom);
			this.Name = "UC_TL_Loading";
			this.Size = new Size(338, 158);
			((System.ComponentModel.ISupportInitialize)(this.barManager_UCTLL)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
