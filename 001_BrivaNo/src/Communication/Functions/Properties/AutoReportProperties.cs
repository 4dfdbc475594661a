/*
 * Edits one alert or auto report record inside a user control. The constructor that takes an id
 * stores it, loads defaults, users and data, and sets up the control as alert or auto report
 * depending on the flag. It then builds the rows and picks the panel from the report type stored
 * in the first data row. The parameterless constructor only prepares an empty alert.
 */
namespace BrivaNo.Communication.Functions.Properties
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using DevExpress.XtraEditors;
	using BrivaNo.Communication;
	using BrivaNo.Communication.Localization;
    using BrivaNo.Communication.PositionLoader;
    using BrivaNo.Communication.DataBase;
    using BrivaNo.Communication.Functions.Properties;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraVerticalGrid;
    using BrivaNo.Communication.Functions;
    using DevExpress.Utils;
    using BrivaNo;
    using DevExpress.XtraEditors.Controls;

    public partial class AutoReportProperties : LoadXtraUserControl, IPropertyBase,IRunnable
    {
		/// <summary>
		/// Maps the stored numeric report type to a panel setup. Any value matching neither named
		/// type falls through to SetFLT, so every value gets some panel.
		/// </summary>
		private void SetState( int val )
		{
			switch( val )
			{
                case (int)ReportType.EventReportType:
					SetReport();
					break;
                case (int)ReportType.EventNotificationType:
                    SetAlertEvent();
                    break;
				default:
					SetFLT();
					break;
            }//val
        }//SetState

        private bool modified = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Defaults to true. The id constructor overwrites it with the inverse of its flag, so
        /// passing true gives an auto report.
        /// </summary>
        public bool IsAlert = true;

        protected AutoReportProperties( long id, bool type )
        {
            MyID = id;

            createdID = id;


            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // 
            //radioGroup2
            // 
            radioGroup2.EditValueChanged += new System.EventHandler(this.radioGroup2_EditValueChanged);
            securityEditor.useReport = true;
            securityEditor_Editor.useReport = true;
            panelControl_weekly.Visible = true;

            // Defaults are loaded before the users and data, so the loaded values are applied on
            // top of them.
            vGridControlAutoReport.LoadDefaults();

            IsAlert = !type;

            InitUsers();
            RefreshData();

            if( IsAlert ) InitAlert();
            else InitAutoReport();

            InitRows( IsAlert );
            RefreshAllRows();
            // Rows[0] must exist here: the row is read straight after RefreshData and throws on an
            // empty table. The stored report type picks the panel: report, alert event, anything
            // else the default.
            SetState( (int)dataTable.Rows[0][dataColumnBaseReportType] );
            // Each value is assigned to itself so that any setter logic runs once on the values
            // just loaded.
            TimeValid = TimeValid;
            EMail = EMail;
            RefreshNameByID();
        }

        /// <summary>
        /// Uses id 0 and alert mode. No data is loaded and neither InitRows nor SetState runs, so
        /// no panel is chosen here.
        /// </summary>
        protected AutoReportProperties( )
        {
            MyID = 0;
            IsAlert = true;
            InitializeComponent();
            securityEditor.useReport = true;
            securityEditor_Editor.useReport = true;
            panelControl_weekly.Visible = true;
            
            InitAlert();
           
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitRepositoryAsAutoReport()
        {
            // Switches the report type lookup editor to its auto report choices.
            repositoryItemLookUpEditReportType.ChangeToAutoReport();
        }
    }
}//BrivaNo.Communication.Functions.Properties
