namespace BrivaNo.Communication.Export
{
	/// <summary>
	/// A panel that writes its selected or all rules into an export.
	/// </summary>
	public interface IExportable
	{
		void ExportSelection(Export export);
		void ExportAll(Export export);
	}
}
