namespace BrivaNo.Communication.Functions
{
    partial class LoadingPage : BrivaNo.Communication.PositionLoader.LoadXtraUserControl
    {
        public Tools.UC_TAB_Loading.UC_TL_Border uC_TL_BorderLoading;

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
        {
            this.uC_TL_BorderLoading = new Tools.UC_TAB_Loading.UC_TL_Border();
            this.SuspendLayout();
            // 
            // uC_TL_BorderLoading
            // 
            this.uC_TL_BorderLoading.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.uC_TL_BorderLoading.Appearance.Options.UseBackColor = true;
            this.uC_TL_BorderLoading.Location = new System.Drawing.Point(152, 128);
            this.uC_TL_BorderLoading.Name = "uC_TL_BorderLoading";
            this.uC_TL_BorderLoading.Size = new System.Drawing.Size(340, 160);
            this.uC_TL_BorderLoading.TabIndex = 0;
            //
            // LoadingPage
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(((System.Byte)(224)))), ((System.Byte)(230)), ((System.Byte)(238)));
            this.Appearance.Options.UseBackColor = true;
            this.Controls.Add(this.uC_TL_BorderLoading);
            this.Name = "LoadingPage";
            this.Size = new System.Drawing.Size(656, 488);
            this.Resize += new System.EventHandler(this.LoadingPage_Resize);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
