// Stand-in for DevExpress: DevExpress.Data.Filtering, which the code only imports; this
// placeholder only makes the namespace exist.
namespace DevExpress.Data.Filtering
{
	internal abstract class CriteriaOperator
	{
	}
}
