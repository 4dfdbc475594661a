// Stand-in for DevExpress: DevExpress.XtraPrinting.ILink; a link that builds a document.
namespace DevExpress.XtraPrinting
{
	public interface ILink
	{
	}
}
