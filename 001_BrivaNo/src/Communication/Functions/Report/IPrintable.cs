namespace BrivaNo.Communication.Functions.Report
{
	/// <summary>
	/// A result page (report grid, FLT tree) that the main window prints, previews and exports.
	/// </summary>
	public interface IPrintable
	{
		void PrintThis();
		void PrintPreview();
		void ExportThis();
		bool MayPrint();
	}
}
