/*
 * Adapts DevExpress controls to the program's own string source and adds two vertical-grid row
 * types with fixed sizing. Dev_Express.Init creates one localizer each for editors, bars, grids
 * and print preview. Each constructor makes itself the library's Active localizer, so none of the
 * created objects has to be kept. From then on, every text the library asks for is first read in
 * its built-in form from the base class and then passed through MainDatabase.GetString. The text
 * itself is the lookup key, not the id. When Main_Begin.ExportLocalOnDispose is set, each
 * constructor also passes every id in its ItemsNeeded list through MainDatabase.GetString once, up
 * front.
 */
namespace BrivaNo.Communication.Localization
{
    using System.Data;
    using System.Web;
    using System.Text;
    using System.Drawing.Imaging;

    using global::BrivaNo.Communication.DataBase;

    using DevExpress.XtraPrinting.Localization;
    using DevExpress.XtraGrid.Localization;
    using DevExpress.XtraBars.Localization;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraVerticalGrid.Rows;


	/// <summary>
	/// A category row that cannot take focus or be resized. Both options are set to false in one
	/// chained assignment.
	/// </summary>
	public class BaseCategoryRow : CategoryRow
	{
		public BaseCategoryRow()
		{

			this.OptionsRow.AllowFocus = this.OptionsRow.AllowSize = false;

		}
	}
	
	/// <summary>
	/// An editor row with resizing turned off. It can still take focus, unlike BaseCategoryRow.
	/// </summary>
	public class BaseEditorRow : EditorRow
	{
		public BaseEditorRow()
		{

			this.OptionsRow.AllowSize = false;

		}
		/// <summary>
		/// The named overload passes the name to EditorRow and then applies the same sizing rule as
		/// the default constructor.
		/// </summary>
		public BaseEditorRow( string name )
			: base( name )
		{

			this.OptionsRow.AllowSize = false;

		}
	}
	
	public class Dev_Express
	{
		/// <summary>
		/// The four instances are thrown away straight after construction. Their effect lasts only
		/// because each one stores itself in a static Active property. Calling Init again replaces
		/// those localizers with new instances.
		/// </summary>
		public static void Init()
		{
			new Editors();
			new Bars();
			new Grid();
			new PrintPreview();
		}
		
		/// <summary>
		/// Changes editor texts such as check states, date-edit buttons and the text-box context
		/// menu.
		/// </summary>
		private class Editors 
			: DevExpress.XtraEditors.Controls.Localizer
		{
			
			/// <summary>
			/// C# field initializers run before the constructor body, so this list is complete when
			/// the loop in the constructor reads it.
			/// </summary>
			private StringId[] ItemsNeeded =
				{
					StringId.CaptionError,
					StringId.CheckChecked,
					StringId.CheckIndeterminate,
					StringId.CheckUnchecked,
					StringId.DateEditClear,
					StringId.DateEditToday,
					StringId.InvalidValueText,
					StringId.MaskBoxValidateError,
					StringId.TabHeaderButtonNext,
					StringId.TabHeaderButtonPrev,
					StringId.TextEditMenuCopy,
					StringId.TextEditMenuCut,
					StringId.TextEditMenuDelete,
					StringId.TextEditMenuPaste,
					StringId.TextEditMenuSelectAll,
					StringId.TextEditMenuUndo
				};

			public Editors()
			{
				// Outside this flag the constructor only registers itself. The ids are then looked
				// up one by one, only when the library asks for them.
				if( Main_Begin.ExportLocalOnDispose )
				{
					for( int i = 0; i < this.ItemsNeeded.Length; i++ )
					{
						// The call goes to base.GetLocalizedString because the override would
						// already run the text through MainDatabase. The return value is
						// discarded, so the loop only has an effect through what GetString itself
						// does with each string.
						MainDatabase.GetString( base.GetLocalizedString( ItemsNeeded[i] ) );
					}
				}
				// Making this the Active localizer is what puts the override below into effect for
				// all editor controls.
				DevExpress.XtraEditors.Controls.Localizer.Active = this;
			}

			public override string GetLocalizedString( DevExpress.XtraEditors.Controls.StringId id )
			{
				// If an id is not in ItemsNeeded, it is still translated here, because every
				// request takes this path.
				return MainDatabase.GetString( base.GetLocalizedString( id ) );
			}
		}
		
		/// <summary>
		/// Follows the same pattern as Editors, for toolbar customization and menu-animation texts.
		/// </summary>
		private class Bars
			: DevExpress.XtraBars.Localization.BarLocalizer
		{
			
			/// <summary>
			/// Only these bar strings are passed through GetString up front. Any other BarString is
			/// still routed through the override when it is requested.
			/// </summary>
			private BarString[] ItemsNeeded =
				{
					BarString.AddOrRemove,
					BarString.CustomizeButton,
					BarString.CustomizeWindowCaption,
					BarString.MenuAnimationFade,
					BarString.MenuAnimationNone,
					BarString.MenuAnimationRandom,
					BarString.MenuAnimationSlide,
					BarString.MenuAnimationSystem,
					BarString.MenuAnimationUnfold,
					BarString.NewToolbarCaption,
					BarString.NewToolbarCustomNameFormat,
					BarString.RenameToolbarCaption,
					BarString.ResetBar,
					BarString.ResetBarCaption,
					BarString.ResetButton,
					BarString.ToolBarMenu,
					BarString.ToolbarNameCaption
				};

			public Bars()
			{
				if( Main_Begin.ExportLocalOnDispose )
				{
					for( int i = 0; i < this.ItemsNeeded.Length; i++ )
					{
						MainDatabase.GetString( base.GetLocalizedString( ItemsNeeded[i] ) );
					}
				}
				// This replaces any bar localizer that was Active before.
				DevExpress.XtraBars.Localization.BarLocalizer.Active = this;
			}

			/// <summary>
			/// The library's default bar text is the key given to MainDatabase.GetString.
			/// </summary>
			public override string GetLocalizedString( DevExpress.XtraBars.Localization.BarString id )
			{
				return MainDatabase.GetString( base.GetLocalizedString( id ) );
			}
		}

		/// <summary>
		/// Follows the same pattern for grid texts: the custom filter dialog, the column and
		/// group-panel menus, and the filter popup.
		/// </summary>
		private class Grid
			: DevExpress.XtraGrid.Localization.GridLocalizer
		{
			
			/// <summary>
			/// This is the largest of the named-id lists. It still has to list every id wanted up
			/// front, because nothing enumerates GridStringId automatically.
			/// </summary>
			private GridStringId[] ItemsNeeded =
				{
					GridStringId.ColumnViewExceptionMessage,
					GridStringId.CustomFilterDialog2FieldCheck,
					GridStringId.CustomFilterDialogCancelButton,
					GridStringId.CustomFilterDialogCaption,
					GridStringId.CustomFilterDialogClearFilter,
					GridStringId.CustomFilterDialogConditionBlanks,
					GridStringId.CustomFilterDialogConditionEQU,
					GridStringId.CustomFilterDialogConditionGT,
					GridStringId.CustomFilterDialogConditionGTE,
					GridStringId.CustomFilterDialogConditionLike,
					GridStringId.CustomFilterDialogConditionLT,
					GridStringId.CustomFilterDialogConditionLTE,
					GridStringId.CustomFilterDialogConditionNEQ,
					GridStringId.CustomFilterDialogConditionNonBlanks,
					GridStringId.CustomFilterDialogConditionNotLike,
					GridStringId.CustomFilterDialogFormCaption,
					GridStringId.CustomFilterDialogOkButton,
					GridStringId.CustomFilterDialogRadioAnd,
					GridStringId.CustomFilterDialogRadioOr,
					GridStringId.CustomizationBands,
					GridStringId.CustomizationCaption,
					GridStringId.CustomizationColumns,
					GridStringId.GridGroupPanelText,
					GridStringId.MenuColumnBestFit,
					GridStringId.MenuColumnBestFitAllColumns,
					GridStringId.MenuColumnClearFilter,
					GridStringId.MenuColumnColumnCustomization,
					GridStringId.MenuColumnFilter,
					GridStringId.MenuColumnGroup,
					GridStringId.MenuColumnGroupBox,
					GridStringId.MenuColumnSortAscending,
					GridStringId.MenuColumnSortDescending,
					GridStringId.MenuColumnUnGroup,
					GridStringId.MenuGroupPanelClearGrouping,
					GridStringId.MenuGroupPanelFullCollapse,
					GridStringId.MenuGroupPanelFullExpand,
					GridStringId.PopupFilterAll,
					GridStringId.PopupFilterBlanks,
					GridStringId.PopupFilterCustom,
					GridStringId.PopupFilterNonBlanks
				};

			/// <summary>
			/// The constructor order is the same as in the other localizers: list first, then
			/// registration.
			/// </summary>
			public Grid()
			{
				if( Main_Begin.ExportLocalOnDispose )
				{
					for( int i = 0; i < this.ItemsNeeded.Length; i++ )
					{
						MainDatabase.GetString( base.GetLocalizedString( ItemsNeeded[i] ) );
					}
				}
				DevExpress.XtraGrid.Localization.GridLocalizer.Active = this;
			}

			/// <summary>
			/// Grid texts reach MainDatabase only in their built-in form, never by id.
			/// </summary>
			public override string GetLocalizedString( DevExpress.XtraGrid.Localization.GridStringId id )
			{
				return MainDatabase.GetString( base.GetLocalizedString( id ) );
			}
		}
		
		/// <summary>
		/// Follows the same pattern for the print preview: dialog buttons, margins, page info, save
		/// filters, toolbar tooltips and the watermark form.
		/// </summary>
		private class PrintPreview
			: DevExpress.XtraPrinting.Localization.PreviewLocalizer
		{
			
			/// <summary>
			/// Some entries are integers cast to PreviewStringId rather than named members. C#
			/// allows any integer in an enum, so those values reach base.GetLocalizedString
			/// unchanged.
			/// </summary>
			private PreviewStringId[] ItemsNeeded =
				{
					PreviewStringId.Button_Apply,
					PreviewStringId.Button_Cancel,
					PreviewStringId.Button_Help,
					PreviewStringId.Button_Ok,
					(PreviewStringId)181,
					PreviewStringId.Margin_BottomMargin,
					PreviewStringId.Margin_Inch,
					PreviewStringId.Margin_LeftMargin,
					PreviewStringId.Margin_Millimeter,
					PreviewStringId.Margin_RightMargin,
					PreviewStringId.Margin_TopMargin,
					(PreviewStringId)171,
					(PreviewStringId)160,
					(PreviewStringId)57,
					(PreviewStringId)166,
					(PreviewStringId)164,
					(PreviewStringId)158,
					(PreviewStringId)55,
					(PreviewStringId)65,
					(PreviewStringId)59,
					(PreviewStringId)161,
					(PreviewStringId)52,
					(PreviewStringId)51,
					(PreviewStringId)162,
					(PreviewStringId)163,
					(PreviewStringId)63,
					(PreviewStringId)165,
					(PreviewStringId)54,
					(PreviewStringId)159,
					(PreviewStringId)169,
					(PreviewStringId)170,
					(PreviewStringId)168,
					(PreviewStringId)167,
					(PreviewStringId)172,
					(PreviewStringId)61,
					(PreviewStringId)173,
					(PreviewStringId)174,
					(PreviewStringId)100,
					(PreviewStringId)102,
					(PreviewStringId)107,
					(PreviewStringId)101,
					(PreviewStringId)110,
					(PreviewStringId)109,
					(PreviewStringId)104,
					(PreviewStringId)111,
					(PreviewStringId)108,
					(PreviewStringId)106,
					(PreviewStringId)105,
					PreviewStringId.PageInfo_PageDate,
					PreviewStringId.PageInfo_PageNumber,
					PreviewStringId.PageInfo_PageNumberOfTotal,
					PreviewStringId.PageInfo_PageTime,
					PreviewStringId.PageInfo_PageUserName,
					(PreviewStringId)5,
					PreviewStringId.SaveDlg_FilterBmp,
					PreviewStringId.SaveDlg_FilterCsv,
					PreviewStringId.SaveDlg_FilterEmf,
					PreviewStringId.SaveDlg_FilterGif,
					PreviewStringId.SaveDlg_FilterHtm,
					PreviewStringId.SaveDlg_FilterJpeg,
					PreviewStringId.SaveDlg_FilterMht,
					PreviewStringId.SaveDlg_FilterPdf,
					PreviewStringId.SaveDlg_FilterPng,
					PreviewStringId.SaveDlg_FilterRtf,
					PreviewStringId.SaveDlg_FilterTiff,
					PreviewStringId.SaveDlg_FilterTxt,
					PreviewStringId.SaveDlg_FilterWmf,
					PreviewStringId.SaveDlg_FilterXls,
					PreviewStringId.SaveDlg_Title,
					PreviewStringId.SB_CurrentPageNo,
					PreviewStringId.SB_PageInfo,
					PreviewStringId.SB_PageNone,
					PreviewStringId.SB_PageOfPages,
					PreviewStringId.SB_TotalPageNo,
					PreviewStringId.ScrollingInfo_Page,
					PreviewStringId.TB_TTip_Backgr,
					PreviewStringId.TB_TTip_Close,
					PreviewStringId.TB_TTip_Customize,
					PreviewStringId.TB_TTip_EditPageHF,
					PreviewStringId.TB_TTip_Export,
					PreviewStringId.TB_TTip_FirstPage,
					PreviewStringId.TB_TTip_HandTool,
					PreviewStringId.TB_TTip_LastPage,
					PreviewStringId.TB_TTip_Magnifier,
					PreviewStringId.TB_TTip_Map,
					PreviewStringId.TB_TTip_MultiplePages,
					PreviewStringId.TB_TTip_NextPage,
					PreviewStringId.TB_TTip_PageSetup,
					PreviewStringId.TB_TTip_PreviousPage,
					PreviewStringId.TB_TTip_Print,
					PreviewStringId.TB_TTip_PrintDirect,
					PreviewStringId.TB_TTip_Search,
					PreviewStringId.TB_TTip_Send,
					PreviewStringId.TB_TTip_Watermark,
					PreviewStringId.TB_TTip_Zoom,
					PreviewStringId.TB_TTip_ZoomIn,
					PreviewStringId.TB_TTip_ZoomOut,
					PreviewStringId.WMForm_Direction_BackwardDiagonal,
					PreviewStringId.WMForm_Direction_ForwardDiagonal,
					PreviewStringId.WMForm_Direction_Horizontal,
					PreviewStringId.WMForm_Direction_Vertical,
					PreviewStringId.WMForm_HorzAlign_Center,
					PreviewStringId.WMForm_HorzAlign_Left,
					PreviewStringId.WMForm_HorzAlign_Right,
					PreviewStringId.WMForm_ImageClip,
					PreviewStringId.WMForm_ImageStretch,
					PreviewStringId.WMForm_ImageZoom,
					PreviewStringId.WMForm_PageRangeRgrItem_All,
					PreviewStringId.WMForm_PageRangeRgrItem_Pages,
					PreviewStringId.WMForm_PictureDlg_Title,
					PreviewStringId.WMForm_VertAlign_Bottom,
					PreviewStringId.WMForm_VertAlign_Middle,
					PreviewStringId.WMForm_VertAlign_Top,
					PreviewStringId.WMForm_Watermark_Asap,
					PreviewStringId.WMForm_Watermark_Confidential,
					PreviewStringId.WMForm_Watermark_Copy,
					PreviewStringId.WMForm_Watermark_DoNotCopy,
					PreviewStringId.WMForm_Watermark_Draft,
					PreviewStringId.WMForm_Watermark_Evaluation,
					PreviewStringId.WMForm_Watermark_Original,
					PreviewStringId.WMForm_Watermark_Personal,
					PreviewStringId.WMForm_Watermark_Sample,
					PreviewStringId.WMForm_Watermark_TopSecret,
					PreviewStringId.WMForm_Watermark_Urgent,
					PreviewStringId.WMForm_ZOrderRgrItem_Behind,
					PreviewStringId.WMForm_ZOrderRgrItem_InFront
				};

			public PrintPreview()
			{
				if( Main_Begin.ExportLocalOnDispose )
				{
					for( int i = 0; i < this.ItemsNeeded.Length; i++ )
					{
						// Any entry in the list is passed to base.GetLocalizedString unchanged,
						// including the integer casts.
						MainDatabase.GetString( base.GetLocalizedString( ItemsNeeded[i] ) );
					}
				}
				// This replaces any preview localizer that was Active before.
				DevExpress.XtraPrinting.Localization.PreviewLocalizer.Active = this;
			}

			/// <summary>
			/// The texts are read in their built-in form and then passed through
			/// MainDatabase.GetString, in the same way as the other three localizers.
			/// </summary>
			public override string GetLocalizedString( DevExpress.XtraPrinting.Localization.PreviewStringId id )
			{
				return MainDatabase.GetString( base.GetLocalizedString( id ) );
			}
		}
	}
}
