namespace BrivaNo.Communication.Functions.Properties
{
	/// <summary>
	/// The three kinds of auto report: file lifecycle trace, event report and alert, numbered as the
	/// report type of AutoReport.Dispatcher.BaseInfo.ReportTypes that the type editor gives.
	/// </summary>
	public enum ReportType
	{
		DBFileReportType = AutoReport.Dispatcher.BaseInfo.ReportTypes.FLT_FromTime,
		EventReportType = AutoReport.Dispatcher.BaseInfo.ReportTypes.Report,
		EventNotificationType = AutoReport.Dispatcher.BaseInfo.ReportTypes.AlertEvent
	}
}
