// Stand-in for DevExpress: DevExpress.XtraTreeList.Repository, which the code only imports; this
// placeholder only makes the namespace exist.
namespace DevExpress.XtraTreeList.Repository
{
	internal abstract class TreeListRepositoryMarker
	{
	}
}
