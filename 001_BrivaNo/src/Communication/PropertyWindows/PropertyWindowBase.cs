/*
 * Keeps one property window per database object (type and id) and shows on that window the
 * property, dependency and statistics panels that fit the object's type. BuildWindows either finds
 * a registered window or has BuildAWindow create one, stacks its panels, adds it to the static
 * registry and updates the main toolbar. The registry array, the properties counter and the shared
 * mutex are static, so every window and every static helper work on the same state. Close undoes
 * registration and removes the chooser entry, ShowWindow brings one stacked panel to the front,
 * and the setToolbarButtonState overloads decide which main-form buttons suit the selected type.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraVerticalGrid.Events;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Functions.Dependencies;
using BrivaNo.Communication.Functions.Properties;
using BrivaNo.Communication.Functions.Statistics;
using BrivaNo.Communication.Localization;
using BrivaNo.Communication.PositionLoader;
using BrivaNo.Dock_Panels;

namespace BrivaNo.Communication.PropertyWindows
{
	/// <summary>
	/// A window holds up to one panel per SubItems flag, all docked to fill, so only the one at the
	/// front of the z-order can be seen. Instances come only from BuildWindows, because the
	/// constructor is private.
	/// </summary>
	public class PropertyWindowBase : LoadXtraUserControl
	{
		/// <summary>
		/// Used to assign the current window the properties and/or the dependencies, if any, and the statitics. It is
		/// a FlagsAttribute, which means that it can be use bitwise operation, and it is most easy to read for the programmer.
		/// </summary>
		[FlagsAttribute] public enum SubItems {Property = 0x1, Dependency = 0x2, Statistics = 0x4, Invalid = 0x8};
		
		/// <summary>
		/// Number of panel slots and the loop bound in getPosition; flags at or above 1&lt;&lt;3
		/// (such as Invalid) map to no slot of their own.
		/// </summary>
		private const int SubItemNum = 3;

		/// <summary>
		/// Flags of the panels this window was built with; HasType and ShowWindow test against it.
		/// </summary>
		private SubItems MyItems;
		/// <summary>
		/// The flag of the panel now at the front; AddComponent and ShowWindow update it.
		/// </summary>
		private SubItems VisibleType;
		
		#region Data Structures

		/// <summary>
		/// Registry entry that ties a window to the type and id it was opened with.
		/// </summary>
		private struct windowIdentifier
		{
			public MainDatabase.Types type;
			public long id;
			public PropertyWindowBase window;
		}

		/// <summary>
		/// Incremented for each Property panel added and decremented for each IPropertyBase closed,
		/// so it counts open property panels across all windows.
		/// </summary>
		private static int propCount = 0;
		/// <summary>
		/// Registry of open windows, rebuilt on each add or remove; new entries go to index 0, so
		/// the newest window comes first.
		/// </summary>
		private static windowIdentifier[] windows = new windowIdentifier[0];
		/// <summary>
		/// One mutex shared by BuildWindows, Close and the id-based setToolbarButtonState, guarding
		/// the registry.
		/// </summary>
		private static Mutex mutex = new Mutex();
		
		/// <summary>
		/// Number of registered windows, not panels.
		/// </summary>
		public static int itemCount
		{
			get
			{
				return PropertyWindowBase.windows.Length;
			}
		}

		/// <summary>
		/// Open Property panels across all windows, as kept by AddComponent and Close.
		/// </summary>
		public static int propertiesCount
		{
			get
			{
				return PropertyWindowBase.propCount;
			}
		}

		#endregion

		#region Public Size functions

		/// <summary>
		/// True when any bit of type is among the panels this window was built with; a combined
		/// flag passes if just one of its panels exists.
		/// </summary>
		public bool HasType(SubItems type)
		{
			if ((MyItems & type) != 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True when any bit of type matches the flag of the panel now at the front.
		/// </summary>
		public bool IsTypeVisible(SubItems type)
		{
			if ((VisibleType & type) != 0)
			{
				return true;
			}

			return false;
		}

		#endregion

		// assign the property to the right position
		private int getPosition(SubItems item)
		{
			// Counts the bits tried; the bit number of the lowest set flag is the slot index.
			int temp = 0;
			// Tries bits 1, 2 and 4 in turn: Property gives 0, Dependency 1, Statistics 2. For
			// Property|Dependency the lowest bit wins and gives 0; Invalid (8) or an empty flag
			// finds no bit and falls back to slot 0, the Property slot.
			for (int i=0x1; i<(1<<SubItemNum); i<<=1)
			{
				if ((i & (int)item) != 0)
					return temp;
				temp++;
			}
			return 0;
		}

		/// <summary>
		/// Finds an exsisting window with the same identification as the property window parameter, propW
		/// </summary>
		/// <param name="propW">
		/// PropertyWindowBase, the window in question.
		/// </param>
		/// <returns>
		/// PropertyWindowID, the id and type of the window if it has been found, otherwise an id of -1 and the type Other.
		/// </returns>
		public static DP_Properties.PropertyWindowID getWindowID(PropertyWindowBase propW)
		{
			DP_Properties.PropertyWindowID temp;

			temp.id = -1;
			temp.type = MainDatabase.Types.Other;
			
			// Linear search by reference; a window not in the registry keeps id -1 and type Other.
			for (int i=0; i<windows.Length; i++)
			{
				if (windows[i].window == propW)
				{
					temp.id = windows[i].id;
					temp.type = windows[i].type;
					return temp;
				}
			}

			return temp;
		}

		public static void CloseAll()
		{
			try
			{
				// Each Close removes its own entry from the registry, so the array shrinks until
				// it is empty.
				while (windows.Length > 0)
				{
					windows[0].window.Close();
				}
			}
			catch (Exception E)
			{
				// An exception from a Close ends the loop; it is logged and the grid below is
				// still hidden.
				Logger.DoLog(E);
			}

			// After all windows close, the vertical grid in the properties panel is hidden.
			Main_Begin.main.MY_dP_Properties.view_Properties_onPanels1.vGridControl_VProponP.Visible = false;
		}

		private void AddComponent(System.Windows.Forms.Control c, SubItems pos)
		{
			// Every panel fills the window, so they lie on top of each other and the z-order picks
			// the one shown.
			c.Dock = DockStyle.Fill;
			Controls.Add(c);
			// Index 0 is the front of the z-order, so the panel added last starts as the visible
			// one.
			Controls.SetChildIndex(c, 0);
			// The panel is stored in the slot of its flag so ShowWindow and getPropertiesWindow
			// can reach it by type.
			controls[getPosition(pos)] = c;

			// Counts property panels here; Close does the matching decrement.
			if (pos == SubItems.Property)
			{
				propCount++;
			}

			// The last panel added is the one in front, so it becomes the visible type.
			VisibleType = pos;
		}

		/// <summary>
		/// Builds the panels for one object type. Property is always added last where present, so
		/// it starts in front; MyItems is set only after the adds. The chooser entry is named from
		/// the property panel, except for EveryHost and Archive, which have none.
		/// </summary>
		static PropertyWindowBase BuildAWindow(MainDatabase.Types type, long id)
		{
			switch(type)
			{
				case MainDatabase.Types.Alert:
				{
					PropertyWindowBase temp = new PropertyWindowBase();
				
					// Alert and AutoReport both use AutoReportProperties, told apart by the
					// boolean; the registry still stores the type Alert.
					temp.AddComponent(AutoReportProperties.Create(id, false), SubItems.Property);
					temp.MyItems = SubItems.Property;
					Main_Begin.main.MY_dP_Properties.barEditItemAdd(type, id, temp.getPropertiesWindow().name);
					temp.RefreshLocal();
					return temp;
				}
				case MainDatabase.Types.AutoReport:
				{
					PropertyWindowBase temp = new PropertyWindowBase();

					temp.AddComponent(AutoReportProperties.Create(id, true), SubItems.Property);
					temp.MyItems = SubItems.Property;
					Main_Begin.main.MY_dP_Properties.barEditItemAdd(type, id, temp.getPropertiesWindow().name);
					temp.RefreshLocal();
					return temp;
				}
				case MainDatabase.Types.Filter:
				{
					PropertyWindowBase temp = new PropertyWindowBase();

					// Dependency goes in first and Property second, so the Property panel ends up
					// in front and VisibleType is Property.
					temp.AddComponent(BlockerDependencies.Create(id, type), SubItems.Dependency);
					temp.AddComponent(FilterProperties.Create(id), SubItems.Property);
					temp.MyItems = SubItems.Property | SubItems.Dependency;
					Main_Begin.main.MY_dP_Properties.barEditItemAdd(type, id, temp.getPropertiesWindow().name);
					temp.RefreshLocal();
					return temp;
				}
				case MainDatabase.Types.LogFilter:
				{
					PropertyWindowBase temp = new PropertyWindowBase();

					temp.AddComponent(BlockerDependencies.Create(id, type), SubItems.Dependency);
					temp.AddComponent(LogFilterProperties.Create(id), SubItems.Property);
					temp.MyItems = SubItems.Property | SubItems.Dependency;
					Main_Begin.main.MY_dP_Properties.barEditItemAdd(type, id, temp.getPropertiesWindow().name);
					temp.RefreshLocal();
					return temp;
				}
				case MainDatabase.Types.Host:
				{
					PropertyWindowBase temp = new PropertyWindowBase();

					// Host is the only type shown here with all three panels; Statistics goes to
					// the back, Property to the front.
					temp.AddComponent(HostStatistics.Create(id), SubItems.Statistics);
					temp.AddComponent(HostDependencies.Create(id), SubItems.Dependency);
					temp.AddComponent(HostProperties.Create(id), SubItems.Property);
					temp.MyItems = SubItems.Property | SubItems.Dependency | SubItems.Statistics;
					Main_Begin.main.MY_dP_Properties.barEditItemAdd(type, id, temp.getPropertiesWindow().name);
					temp.RefreshLocal();
					return temp;
				}
				case MainDatabase.Types.HostGroup:
				{
					PropertyWindowBase temp = new PropertyWindowBase();

					temp.AddComponent(HostGroupDependencies.Create(id), SubItems.Dependency);
					temp.AddComponent(HostGroupProperties.Create(id), SubItems.Property);
					temp.MyItems = SubItems.Property | SubItems.Dependency;
					Main_Begin.main.MY_dP_Properties.barEditItemAdd(type, id, temp.getPropertiesWindow().name);
					temp.RefreshLocal();
					return temp;
				}
				case MainDatabase.Types.EveryHost:
				{
					PropertyWindowBase temp = new PropertyWindowBase();

					// The dependency panel is created with id 0, whatever id was passed.
					temp.AddComponent(EveryHostDependencies.Create(0), SubItems.Dependency);
					temp.MyItems = SubItems.Dependency;
					Main_Begin.main.MY_dP_Properties.barEditItemAdd(type, id, MainDatabase.GetString("Every Host"));
					temp.RefreshLocal();
					return temp;
				}
				case MainDatabase.Types.SpecialDevice:
				{
					PropertyWindowBase temp = new PropertyWindowBase();

					temp.AddComponent(BlockerDependencies.Create(id, type), SubItems.Dependency);
					temp.AddComponent(SpecialDeviceProperties.Create(id), SubItems.Property);
					temp.MyItems = SubItems.Property | SubItems.Dependency;
					// The chooser gets the type the property panel reports, not SpecialDevice;
					// EqualType later lets either type find this window.
					Main_Begin.main.MY_dP_Properties.barEditItemAdd(temp.getPropertiesWindow().GetMyType(), id, temp.getPropertiesWindow().name);
					temp.RefreshLocal();
					return temp;
				}
				case MainDatabase.Types.Printer:
				{
					PropertyWindowBase temp = new PropertyWindowBase();

					temp.AddComponent(BlockerDependencies.Create(id, type), SubItems.Dependency);
					temp.AddComponent(PrinterProperties.Create(id), SubItems.Property);
					temp.MyItems = SubItems.Property | SubItems.Dependency;
					Main_Begin.main.MY_dP_Properties.barEditItemAdd(type, id, temp.getPropertiesWindow().name);
					temp.RefreshLocal();
					return temp;
				}
				case MainDatabase.Types.PrinterList:
				{
					PropertyWindowBase temp = new PropertyWindowBase();

					temp.AddComponent(Functions.Properties.PrinterList.Create(), SubItems.Property);
					temp.MyItems = SubItems.Property;
					Main_Begin.main.MY_dP_Properties.barEditItemAdd(type, id, temp.getPropertiesWindow().name);
					temp.RefreshLocal();
					return temp;
				}
				case MainDatabase.Types.Report:
				{
					PropertyWindowBase temp = new PropertyWindowBase();

					temp.AddComponent(ReportProperties.Create(id), SubItems.Property);
					temp.MyItems = SubItems.Property;
					Main_Begin.main.MY_dP_Properties.barEditItemAdd(type, id, temp.getPropertiesWindow().name);
					temp.RefreshLocal();
					return temp;
				}
				case MainDatabase.Types.FLT:
				{
					PropertyWindowBase temp = new PropertyWindowBase();

					temp.AddComponent(FLTProperties.Create(id), SubItems.Property);
					temp.MyItems = SubItems.Property;
					Main_Begin.main.MY_dP_Properties.barEditItemAdd(type, id, temp.getPropertiesWindow().name);
					temp.RefreshLocal();
					return temp;
				}
				case MainDatabase.Types.Operator:
				{
					PropertyWindowBase temp = new PropertyWindowBase();

					temp.AddComponent(OperatorProperties.Create(id), SubItems.Property);
					temp.MyItems = SubItems.Property;
					Main_Begin.main.MY_dP_Properties.barEditItemAdd(type, id, temp.getPropertiesWindow().name);
					temp.RefreshLocal();
					return temp;
				}
				case MainDatabase.Types.Role:
				{
					PropertyWindowBase temp = new PropertyWindowBase();

					temp.AddComponent(BlockerDependencies.Create(id, type), SubItems.Dependency);
					temp.AddComponent(RuleGroupProperties.Create(id), SubItems.Property);
					temp.MyItems = SubItems.Property | SubItems.Dependency;
					Main_Begin.main.MY_dP_Properties.barEditItemAdd(type, id, temp.getPropertiesWindow().name);
					temp.RefreshLocal();
					return temp;
				}
				case MainDatabase.Types.Quarantine:
				{
					PropertyWindowBase temp = new PropertyWindowBase();

					temp.AddComponent(BlockerDependencies.Create(id, type), SubItems.Dependency);
					temp.AddComponent(QuarantineProperties.Create(id), SubItems.Property);
					temp.MyItems = SubItems.Property | SubItems.Dependency;
					Main_Begin.main.MY_dP_Properties.barEditItemAdd(type, id, temp.getPropertiesWindow().name);
					temp.RefreshLocal();
					return temp;
				}
				case MainDatabase.Types.InternetConnection:
				{
					PropertyWindowBase temp = new PropertyWindowBase();

					temp.AddComponent(UpdateProperties.Create(), SubItems.Property);
					temp.MyItems = SubItems.Property;

					Main_Begin.main.MY_dP_Properties.barEditItemAdd(type, id, temp.getPropertiesWindow().name);
					temp.RefreshLocal();
					return temp;
				}
				case MainDatabase.Types.Archive:
				{ 
					// Archive id 0 builds nothing: control reaches break and the method returns
					// null.
					if (id != 0)
					{
						PropertyWindowBase temp = new PropertyWindowBase();

						ArchiveStatistics stats = ArchiveStatistics.Create(id);
						temp.AddComponent(stats, SubItems.Statistics);
						temp.MyItems = SubItems.Statistics;

						Main_Begin.main.MY_dP_Properties.barEditItemAdd(type, id, MainDatabase.GetArchiveName(id));
						temp.RefreshLocal();
						return temp;
					}
				}
				break;

				case MainDatabase.Types.Server:
				{
					PropertyWindowBase temp = new PropertyWindowBase();

					temp.AddComponent(ServerProperties.Create(id), SubItems.Property);
					temp.MyItems = SubItems.Property;
					Main_Begin.main.MY_dP_Properties.barEditItemAdd(type, id, temp.getPropertiesWindow().name);
					temp.RefreshLocal();
					return temp;
				}

			}
			// Types with no case, and Archive with id 0, give null; BuildWindows then registers
			// nothing.
			return null;
		}

		/// <summary>
		/// Null when the Property slot is empty, as in EveryHost and Archive windows, or holds
		/// something other than IPropertyBase.
		/// </summary>
		public IPropertyBase getPropertiesWindow()
		{
			if (controls[getPosition(SubItems.Property)] != null && controls[getPosition(SubItems.Property)] is IPropertyBase)
			{
				return (IPropertyBase)controls[getPosition(SubItems.Property)];
			}

			return null;
		}

		/// <summary>
		/// Types match when equal, or when one is SpecialDevice and the other is one of the device
		/// kinds below. SpecialDevice and USB_Controllers match in either order; SpecialDevice and
		/// Printer do not; Host and Printer fall to Other and do not.
		/// </summary>
		private static bool EqualType(MainDatabase.Types type1, MainDatabase.Types type2)
		{
			if (type1 == type2)
				return true;

			// Other matches no case in the switch, so it stands for "no SpecialDevice side".
			MainDatabase.Types spec = MainDatabase.Types.Other;

			if (type1 == MainDatabase.Types.SpecialDevice)
				spec = type2;
			else if (type2 == MainDatabase.Types.SpecialDevice)
				spec = type1;

			switch (spec)
			{
				case MainDatabase.Types.Floppy_Drives:
				case MainDatabase.Types.CDDVD_Writers:
				case MainDatabase.Types.Infrared:
				case MainDatabase.Types.Bluetooth:
				case MainDatabase.Types.Bluetooth_Storage:
				case MainDatabase.Types.FireWire:
				case MainDatabase.Types.Wireless:
				case MainDatabase.Types.COM_Port:
				case MainDatabase.Types.LPT_Port:
				case MainDatabase.Types.Microsoft_Network_Access:
				case MainDatabase.Types.Novell_Network_Access:
				case MainDatabase.Types.USB_Controllers:
				case MainDatabase.Types.USB20_Controllers:
				case MainDatabase.Types.PCMCIA_Adapters:
					return true;
			}
			return false;
		}

		/// <summary>
		/// This function will build the property window or find an already existing one.  It uses the id and the 
		/// type to find a window (as these cannot be duplicated in the same table on the same domain, and belonging
		/// to the same Deployment Server.
		/// </summary>
		/// <param name="type">
		/// MainDatabase.Types, the type of the controller in question.
		/// </param>
		/// <param name="id">
		/// Int64, the id of the controller in question.
		/// </param>
		/// <returns>
		/// PropertyWindowBase, the window in question.
		/// </returns>
		public static PropertyWindowBase BuildWindows(MainDatabase.Types type, long id)
		{
			// The registry is searched and updated while the mutex is held.
			mutex.WaitOne();
			for (int i=0; i<windows.Length; i++)
			{
				// Matching on id plus EqualType makes a request for a device kind reuse a window
				// built as SpecialDevice with the same id.
				if (windows[i].id == id && EqualType(windows[i].type, type))
				{
					// Selects the existing window's entry in the chooser.
					Main_Begin.main.MY_dP_Properties.SetBarEditItem(id, type);
					// The mutex is released before the toolbar update, so that update runs
					// unlocked.
					mutex.ReleaseMutex();
					if (type == MainDatabase.Types.AutoReport)
					{
						// For an AutoReport, Run is hidden while the report is new; once saved it
						// is shown unless the panel is an alert.
						if ((windows[i].window.getPropertiesWindow() as AutoReportProperties).isNewAutoReport)
						{
							setToolbarButtonState(type, false);
						}
						else
						{
							setToolbarButtonState(type, !(windows[i].window.getPropertiesWindow() as AutoReportProperties).IsAlert);
						}
					}
					else
					{
						setToolbarButtonState(type);
					}
					return windows[i].window;
				}
			}

			// The build runs while the mutex is held, so other threads wait until the window is
			// registered.
			PropertyWindowBase temp = BuildAWindow(type, id);

			if (temp != null)
			{
				//add the new window to the master window identification class
				windowIdentifier[] tempIdent = new windowIdentifier[windows.Length + 1];
				// Old entries move up one place so the new window takes index 0.
				windows.CopyTo(tempIdent, 1);
				tempIdent[0] = new windowIdentifier();
				tempIdent[0].id = id;
				tempIdent[0].type = type;
				tempIdent[0].window = temp;
				windows = tempIdent;

				// Fires each direct child vertical grid's focused-row handler with the current row
				// as both old and new row, running whatever that handler does for the row focused
				// first.
				IPropertyBase prop = temp.getPropertiesWindow();
				if (prop != null)
				{
					UserControl uc = prop as UserControl;
					if (uc != null)
					{
						foreach (Control c in uc.Controls)
						{
							// Only direct children of the property control are checked, not nested
							// controls.
							if (c is LocalizableVgridControl)
							{
								(c as LocalizableVgridControl).LocalizableVgridControl_FocusedRowChanged(null, new FocusedRowChangedEventArgs((c as LocalizableVgridControl).FocusedRow, (c as LocalizableVgridControl).FocusedRow));
							}
						}
					}
				}

			}

			// Released whether or not a window was built; the toolbar update follows unlocked, and
			// for AutoReport it reads the new panel's isNewAutoReport and IsAlert as above.
			mutex.ReleaseMutex();
			if (type == MainDatabase.Types.AutoReport)
			{

				if ((temp.getPropertiesWindow() as AutoReportProperties).isNewAutoReport)
				{
					setToolbarButtonState(type, false);
				}
				else
				{
					setToolbarButtonState(type, !(temp.getPropertiesWindow() as AutoReportProperties).IsAlert);
				}
			}
			else
			{
				setToolbarButtonState(type);
			}
			return temp;
		}

		private Container components = null;
		private System.Windows.Forms.Control[] controls = new System.Windows.Forms.Control[SubItemNum];

		/// <summary>
		/// Only creates the component container; panels are added by BuildAWindow.
		/// </summary>
		private PropertyWindowBase()
		{
			InitializeComponent();
			
		}
	
		/// <summary>
		/// Shows a certain part of the property window
		/// </summary>
		/// <param name="item">
		/// SubItem, the object to be shown at the bottom. sending LowerBounds value of:
		///		SubItems.Dependency to show the dependency (in route the dependency exsists)
		///		SubItems.Property to show the properties for the object
		///		SubItems.Statistics to show the statitics for the object
		/// </param>
		public void ShowWindow(SubItems item)
		{
			// Only panels this window was built with can be shown; for a combined flag,
			// getPosition picks the lowest bit's panel.
			if ((MyItems & item) != 0) // if it has the type aka the veribale type item is in myItems
			{
				// Moving the panel to index 0 puts it in front of the others.
				Controls.SetChildIndex(controls[getPosition(item)], 0);
				VisibleType = item;

				// Property and dependency panels reload their data each time they are shown;
				// statistics panels do not.
				if (controls[getPosition(item)] is IPropertyBase)
				{
					(controls[getPosition(item)] as IPropertyBase).RefreshData();
				}
				else if (controls[getPosition(item)] is IDependencyBase)
				{
					(controls[getPosition(item)] as IDependencyBase).RefreshData();
				}
			}
		}
		
		/// <summary>
		/// This function will destroy all the objecst and controls under it.
		/// </summary>
		public void Close()
		{
			// Held for the whole close, so registry changes and chooser updates are not
			// interleaved with BuildWindows.
			mutex.WaitOne();
			// Closes each hosted panel; only IPropertyBase panels lower the properties counter.
			for (int i=0; i<Controls.Count; i++)
			{
				if (Controls[i] is IPropertyBase)
				{
					(Controls[i] as IPropertyBase).Close();
					propCount--;
				}
				else if (Controls[i] is IDependencyBase)
				{
					(Controls[i] as IDependencyBase).Close();
				}
			}

			
			// The chooser lists the window under the id it was opened with (a new object's id changes when it is saved).
			long openedID = getWindowID(this).id;
			//remove the window from the master window indentification.
			for (int i=0; i<windows.Length; i++)
			{
				// Matching is by reference; the entry is dropped by copying the items before and
				// after it into an array one shorter.
				if (windows[i].window == this)
				{
					windowIdentifier[] tempIdent = new windowIdentifier[windows.Length - 1];
					for (int i2=0; i2<i; i2++)
					{
						tempIdent[i2] = windows[i2];
					}

					for (int i2=i+1; i2<windows.Length; i2++)
					{
						tempIdent[i2-1] = windows[i2];
					}
					windows = tempIdent;
				}
			}

			// Detaches this window from its parent container.
			Parent.Controls.Remove(this);
			try
			{
				// The chooser entry is removed by the id read from the registry before removal and
				// the type the property panel reports. With no property panel, getPropertiesWindow
				// returns null and the call throws, leading to the catch.
				Main_Begin.main.MY_dP_Properties.barEditItemRemove(openedID, this.getPropertiesWindow().GetMyType());
			}
			catch (Exception E)
			{
				Logger.DoNothing(E);
				// Fallback: a statistics panel gives the id and type to remove (an Archive
				// window); with no statistics panel the window is taken as the EveryHost one,
				// registered with id 0.
				int tmp = getPosition(SubItems.Statistics);
                if (controls[tmp] != null)
				{
					if (controls[tmp] is IStaticticsBase)
					{
						Main_Begin.main.MY_dP_Properties.barEditItemRemove((controls[tmp] as IStaticticsBase).ID, (controls[tmp] as IStaticticsBase).MyType);
					}
				}
				else
				{
					Main_Begin.main.MY_dP_Properties.barEditItemRemove(0, MainDatabase.Types.EveryHost);
				}
					
			}
			mutex.ReleaseMutex();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new global::System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// For an AutoReport, finds the registered window with the exact type and id and shows Run
		/// only once it is saved; with no match the toolbar is left as it is. Other types go to the
		/// plain overload.
		/// </summary>
		public static void setToolbarButtonState(MainDatabase.Types type, long id)
		{
			if (type == MainDatabase.Types.AutoReport)
			{
				// The search takes the registry mutex; the nested overload does not, so there is
				// no second lock.
				mutex.WaitOne();
				for (int i=0; i<windows.Length; i++)
				{
					// Exact type comparison here, not EqualType as in BuildWindows.
					if (windows[i].id == id && windows[i].type == type)
					{
						// As in BuildWindows: Run is hidden for a new AutoReport and shown for a
						// saved one.
						if (!(windows[i].window.getPropertiesWindow() as AutoReportProperties).isNewAutoReport)
						{
							setToolbarButtonState(type, true);
							break;
						}
						setToolbarButtonState(type, false);
						break;
					}
				}
				mutex.ReleaseMutex();
			}
			else
			{
				// No registry search is needed outside AutoReport, since showRun has effect only
				// for that type.
				setToolbarButtonState(type);
			}
		}
			
		public static void setToolbarButtonState(MainDatabase.Types type)
		{
			// Run stays hidden for AutoReport; for other types showRun has no effect.
			setToolbarButtonState(type, false);
		}

		public static void setToolbarButtonState(MainDatabase.Types type, bool showRun)
		{
			// Shown first; only the Archive or empty-chooser case at the end hides it again.
			DP_Properties.properties.bar_DPProp_ToolBar.Visible = true;

			switch (type)
			{
				// Editable object types: save, view-switch and Clear buttons are shown, Run is
				// hidden.
				case MainDatabase.Types.Host:
				case MainDatabase.Types.HostGroup:
				case MainDatabase.Types.Filter:
				case MainDatabase.Types.LogFilter:
				case MainDatabase.Types.SpecialDevice:
				case MainDatabase.Types.Printer: 
				case MainDatabase.Types.Quarantine:
				case MainDatabase.Types.Role: 
				case MainDatabase.Types.Operator: 
				case MainDatabase.Types.InternetConnection:
				{
					Main_Begin.main.barButtonItem_MBPAR_RunNow.Visibility = BarItemVisibility.Never;
					Main_Begin.main.ButtonSave.Visibility = Main_Begin.main.ButtonSaveAll.Visibility = BarItemVisibility.Always;
					Main_Begin.main.barButtonItem_MBTBPRO_ViewProperties.Visibility = Main_Begin.main.barButtonItem_MBTBPRO_ViewDependecies.Visibility = Main_Begin.main.barButtonItem_MBTBPRO_ViewStatistics.Visibility = Main_Begin.main.barButtonItem_MBME_Clear.Visibility = 
						Main_Begin.main.barButtonItem_MBFM_SaveAndClose.Visibility = BarItemVisibility.Always;
				}
					break;
				// Server: saving only; Run, Clear and the view-switch buttons are hidden.
				case MainDatabase.Types.Server:
				{
					Main_Begin.main.ButtonSave.Visibility = Main_Begin.main.ButtonSaveAll.Visibility = 
						Main_Begin.main.barButtonItem_MBFM_SaveAndClose.Visibility = BarItemVisibility.Always;
					Main_Begin.main.barButtonItem_MBME_Clear.Visibility = Main_Begin.main.barButtonItem_MBPAR_RunNow.Visibility = Main_Begin.main.barButtonItem_MBTBPRO_ViewDependecies.Visibility = Main_Begin.main.barButtonItem_MBTBPRO_ViewProperties.Visibility = Main_Begin.main.barButtonItem_MBTBPRO_ViewStatistics.Visibility = BarItemVisibility.Never;
				}
					break;
				default:
				{
					// Report and FLT hide the save buttons; every other type reaching this branch,
					// AutoReport and Alert among them, can be saved.
					if (type == MainDatabase.Types.Report ||
						type == MainDatabase.Types.FLT)
					{
						Main_Begin.main.barButtonItem_MBFM_SaveAndClose.Visibility = Main_Begin.main.ButtonSave.Visibility = Main_Begin.main.ButtonSaveAll.Visibility = BarItemVisibility.Never;
					}
					else
					{
						Main_Begin.main.barButtonItem_MBFM_SaveAndClose.Visibility = Main_Begin.main.ButtonSave.Visibility = Main_Begin.main.ButtonSaveAll.Visibility = BarItemVisibility.Always;
					}
					// Run shows for Report and FLT always, and for AutoReport only when showRun is
					// true.
					if (type == MainDatabase.Types.Report ||
						type == MainDatabase.Types.FLT ||
						(type == MainDatabase.Types.AutoReport &&
						showRun)) 
					{ 
						Main_Begin.main.barButtonItem_MBPAR_RunNow.Visibility = BarItemVisibility.Always;
					}
					else
					{
						Main_Begin.main.barButtonItem_MBPAR_RunNow.Visibility = BarItemVisibility.Never;
					}
					// Hidden here for every remaining type; EveryHost then shows Clear again.
					Main_Begin.main.barButtonItem_MBTBPRO_ViewProperties.Visibility = Main_Begin.main.barButtonItem_MBTBPRO_ViewDependecies.Visibility = Main_Begin.main.barButtonItem_MBTBPRO_ViewStatistics.Visibility = Main_Begin.main.barButtonItem_MBME_Clear.Visibility = BarItemVisibility.Never;
					// EveryHost is the only type in this branch that keeps a Clear button, and it
					// is also made clickable.
					if (type == MainDatabase.Types.EveryHost)
					{
						Main_Begin.main.barButtonItem_MBME_Clear.Visibility = BarItemVisibility.Always;
						Main_Begin.main.barButtonItem_MBME_Clear.Enabled = true;
					}

                    // The toolbar is hidden for Archive windows, and also when the chooser holds
                    // no entries.
                    if (type == MainDatabase.Types.Archive ||
                        Main_Begin.main.MY_dP_Properties.repositoryItemImageComboBox_DPProp.Items.Count == 0)
				    {
				        DP_Properties.properties.bar_DPProp_ToolBar.Visible = false;
				    }
				}
					break;
			}
		}
	}
}
