namespace BrivaNo.Communication.Functions.Properties
{
	/// <summary>
	/// The three kinds of auto report: file lifecycle trace, event report and alert.
	/// </summary>
	public enum ReportType
	{
		DBFileReportType,
		EventReportType,
		EventNotificationType
	}
}
