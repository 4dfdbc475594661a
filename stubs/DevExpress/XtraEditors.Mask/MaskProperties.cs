// Stand-in for DevExpress (DevExpress.XtraEditors.Mask): mask settings; they keep their values only.
namespace DevExpress.XtraEditors.Mask
{
	public class MaskProperties
	{
		public string EditMask { get; set; }
		public MaskType MaskType { get; set; }
	}

	public enum MaskType
	{
		None,
		RegEx
	}
}
