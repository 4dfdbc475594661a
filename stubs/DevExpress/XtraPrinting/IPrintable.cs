// Stand-in for DevExpress: DevExpress.XtraPrinting.IPrintable; a component that draws its own
// document areas ("DetailHeader", then "Detail") for a PrintableComponentLink.
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
	public interface IPrintable
	{
		UserControl PropertyEditorControl { get; }
		void AcceptChanges();
		void RejectChanges();
		void ShowHelp();
		bool HasPropertyEditor();
		bool SupportsHelp();
		void Initialize(IPrintingSystem ps, ILink link);
		void Finalize(IPrintingSystem ps, ILink link);
		void CreateArea(string areaName, IBrickGraphics graph);
	}
}
