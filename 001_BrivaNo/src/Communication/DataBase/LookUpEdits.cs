using System;

namespace BrivaNo.Communication.DataBase
{
	// The look-up edits of the property grids and result grids, one per string type.

	public class ArmorStateLookUpEdit : LookUpEditBase
	{
		public ArmorStateLookUpEdit() : base(MainDatabase.StringTypes.ArmorState) {}
	}

	public class ClientModeLookUpEdit : LookUpEditBase
	{
		public ClientModeLookUpEdit() : base(MainDatabase.StringTypes.ClientMode) {}
	}

	public class DeviceInitLookUpEdit : LookUpEditBase
	{
		public DeviceInitLookUpEdit() : base(MainDatabase.StringTypes.DeviceInit) {}
	}

	public class LockedLookUpEdit : LookUpEditBase
	{
		public LockedLookUpEdit() : base(MainDatabase.StringTypes.Locked) {}
	}

	public class NewDeviceLookUpEdit : LookUpEditBase
	{
		public NewDeviceLookUpEdit() : base(MainDatabase.StringTypes.NewDeviceAction) {}
	}

	public class StorageTypeLookUpEdit : LookUpEditBase
	{
		public StorageTypeLookUpEdit() : base(MainDatabase.StringTypes.StorageType) {}
	}

	public class EventLookUpEdit : LookUpEditBase
	{
		public EventLookUpEdit() : base(MainDatabase.StringTypes.Event) {}
	}

	public class ResultLookUpEdit : LookUpEditBase
	{
		public ResultLookUpEdit() : base(MainDatabase.StringTypes.Result) {}
	}

	public class StartTypeLookUpEdit : LookUpEditBase
	{
		public StartTypeLookUpEdit() : base(MainDatabase.StringTypes.ReportStartType) {}
	}

	public class ReportStateLookUpEdit : LookUpEditBase
	{
		public ReportStateLookUpEdit() : base(MainDatabase.StringTypes.ReportState) {}
	}

	public class ReportTypeLookUpEditAlert : LookUpEditBase
	{
		public ReportTypeLookUpEditAlert() : base(MainDatabase.StringTypes.ReportType) {}
	}

	public class ServerLogCategoryLookUpEdit : LookUpEditBase
	{
		public ServerLogCategoryLookUpEdit() : base(MainDatabase.StringTypes.ServerlogCategory) {}
	}

	/// <summary>
	/// The operators of the main database, by ID and name.
	/// </summary>
	public class OperatorsLookUpEdit : LookUpEditBase
	{
		public OperatorsLookUpEdit()
		{
			DataSource = MainDatabase.MainData.dataTableOperators;
			DisplayMember = "Name";
			ValueMember = "ID";
		}
	}

	/// <summary>
	/// The main icon chooser of the operator grid; its owner fills Items and the image lists.
	/// </summary>
	public class MainIconImageComboBox : BrivaNo.Communication.Localization.LocalizableRepositoryImageComboBox
	{
	}
}
