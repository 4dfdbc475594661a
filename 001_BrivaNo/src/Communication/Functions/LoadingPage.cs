/*
 * Shows a progress panel whose stage and percentage are set from outside. Each setter forwards its
 * value to the loading control nested in uC_TL_BorderLoading. Setting State also starts or stops
 * that control's progress bar, using Invoke when called off the control's thread, and then resets
 * Percent to 0. IncStates moves to the next stage without touching the bar, and a resize
 * re-centres the border control.
 */
using BrivaNo.Tools;

namespace BrivaNo.Communication.Functions
{
    using System.ComponentModel;

    using global::BrivaNo.Communication.PositionLoader;


    /// <summary>
    /// Summary description for Loading Page.
    /// </summary>
    public partial class LoadingPage : LoadXtraUserControl
	{
		#region States enum

		public enum States
		{
			Calculating,

			Loading,

			Drawing,
			Num
		}
		#endregion

		/// <summary>
		/// New pages begin in Calculating, but the bar is not started until State is assigned.
		/// </summary>
		private States state = States.Calculating;

		private int percent;

		public LoadingPage()
		{
			//
			// Required for Windows Form Designer support
			//
            this.InitializeComponent();
            // The nested control exists only after InitializeComponent, so the bar is zeroed after
            // that call.
            this.uC_TL_BorderLoading.uC_TL_Loading1.barEditItem_UCTLL_ProgressBar.EditValue = 0;
        }

		public int index
		{
			set
			{
				this.uC_TL_BorderLoading.uC_TL_Loading1.index = value;
			}

		}

		public int Percent
		{
			get
			{
				return this.percent;
			}
			set
			{
				this.percent = value;
				this.uC_TL_BorderLoading.uC_TL_Loading1.SetPercent(value);
			}
		}

		private void SetStateStop()
		{
            this.uC_TL_BorderLoading.uC_TL_Loading1.barEditItem_UCTLL_ProgressBar.Stop();
            this.uC_TL_BorderLoading.uC_TL_Loading1.barStaticItem_UCTLL_EstimatedTime.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            this.uC_TL_BorderLoading.uC_TL_Loading1.barEditItem_UCTLL_ProgressBar.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
		}

		private void SetStateStart()
		{
            uC_TL_BorderLoading.uC_TL_Loading1.barEditItem_UCTLL_ProgressBar.Start();
            uC_TL_BorderLoading.uC_TL_Loading1.barStaticItem_UCTLL_EstimatedTime.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        }

		public States State
		{
			get
			{
				return this.state;
			}

			set
			{

				// Only Calculating starts the bar and hides the estimated-time item; every other
				// value, Num included, stops the bar and shows both items.
				if( value == States.Calculating )
				{
					
					if( this.InvokeRequired )
					{
						// Invoke blocks until SetStateStart has run on the control's thread, so
						// the bar has changed before the field below is updated.
						this.Invoke( new System.Windows.Forms.MethodInvoker( SetStateStart ) );
					}
					else
					{
						this.SetStateStart();
					}

				}
				else
				{
					
					if( this.InvokeRequired )
					{
						this.Invoke( new System.Windows.Forms.MethodInvoker( SetStateStop ) );
					}
					else
					{
						this.SetStateStop();
					}

				}

				this.state = value;
				// Each stage begins at zero; going through the property also pushes 0 to the
				// nested control.
				this.Percent = 0;

				this.uC_TL_BorderLoading.uC_TL_Loading1.SetState( value );
			}
		}

		public void IncStates()
		{
			// This steps to the next declared member, e.g. Loading + 1 gives Drawing and Drawing +
			// 1 gives Num, and SetState is not called on the nested control.
			this.state = this.state + 1;
			this.Percent = 0;
		}

        private void LoadingPage_Resize(object sender, System.EventArgs e)
        {
            // This runs on every Resize, so the border control is placed again whenever the page
            // changes size.
            Centers.CenterMiddleControl(this, uC_TL_BorderLoading);
        }

	}
}
