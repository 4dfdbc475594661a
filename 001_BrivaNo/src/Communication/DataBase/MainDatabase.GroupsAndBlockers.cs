/*
 * Keeps the in-memory DataTables for host groups, their hosts, blockers, host and host-group
 * blocker links and rule groups in step with the ID lists the server dispatchers report, and packs
 * and parses revision numbers. Most refresh methods follow one pattern: fetch a list of IDs, sort
 * it, select the matching table rows ordered by the same key, then walk both in a two-pointer
 * merge that keeps matches, adds rows for IDs found only on the server and removes rows found only
 * in the table. RefreshHostGroupData, RefreshBlockerTypeData and RefreshEveryHostBlockers do
 * nothing unless UpdateChecker reports a pending update of their kind, and they cascade into the
 * per-group refreshes or into DeleteBlocker. Rule-group rows carry two keys, a synthetic ID from
 * GetRuleID and the blocker's real ID, and RealIDToID and IDToRealID translate between them. All
 * methods are static and act on the shared mainData instance.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;

using BrivaNo.Communication.Functions;
using BrivaNo.Communication.Functions.Hostgroup;
using BrivaNo.Communication.Functions.Blockers;

namespace BrivaNo.Communication.DataBase
{
	public partial class MainDatabase : System.Windows.Forms.UserControl
	{

        #region Update and Refresh Data

        /// <summary>
        /// Syncs dataTableHostGroups with the server's host group list, but only when UpdateChecker
        /// flags a HOSTGROUP update. A matching group is rewritten only if its stored update time
        /// differs, and then its hosts and blockers are refreshed too. Afterwards the tree list is
        /// rebuilt from the tables.
        /// </summary>
        public static void RefreshHostGroupData()
        {
            if ( UpdateChecker.updater.NeedsUpdate( ServerCommunication.MessageTypes.Updates.HOSTGROUP ) )
            {
                long [] ids = HostGroupDispatcher.GetHostGroupList();
                
                // Rows come back ordered by ID, and the ids are sorted next, so both sequences
                // ascend and one forward pass can pair them. The returned array is a snapshot, so
                // removing rows from the table below does not shift its indices.
                System.Data.DataRow [] rows = mainData.dataTableHostGroups.Select("","ID");

                // The merge needs ids ascending to line up with the ID-ordered rows.
                sort( ids );

                int i = 0, j = 0;
                long time;
                DataRow row;

                while ( i < ids.Length
                    && j < rows.Length )
                {
                    // Same ID on both sides: the group still exists, and the update time decides
                    // whether anything changed.
                    if ( ids[ i ] == ( long ) rows[ j ][ mainData.dataColumnHostGroupID ] )
                    {
                        time = UpdateChecker.updater.GetUpdateTime( ServerCommunication.MessageTypes.Updates.HOSTGROUP , ids[ i ] );
                        // A differing time, for example stored 100 and server 105, rewrites ID,
                        // name and time and cascades to the group's hosts and blockers; equal
                        // times leave the row and its children alone.
                        if ( time != ( long ) rows[ j ][ mainData.dataColumnHostGroupLastUpdate ] )
                        {
                            SetRowItemArray_Safe( rows[ j ], new object [] {
													   ids[ i ],
													   HostGroupDispatcher.GetHostGroupName( ids[ i ] ),
                                                       time } );

                            RefreshHostGroupHostsData( ids[ i ] );

                            RefreshHostGroupBlockers( ids[ i ] );
                        }
                        ++i;
                        ++j;
                    }
                    else if ( ids[ i ] > ( long ) rows[ j ][ mainData.dataColumnHostGroupID ] )
                    {
                        // The server list has moved past this row's ID, so the group no longer
                        // exists: its host link rows are deleted first, then the group row itself.
                        DeleteCondition( mainData.dataTableHostGroupHosts,
                            mainData.dataColumnHostGroupHostsHostGroupID.ColumnName + "=" + ( ( long ) rows[ j ][ mainData.dataColumnHostGroupID ] ) );

                        RemoveRow( mainData.dataTableHostGroups, rows[ j ] );
                        ++j;    
                    }
                    else
                    {
                        // The server ID is smaller than the current row's ID, so the group is new:
                        // a row with ID, name and update time is added, followed by its blockers
                        // and hosts.
                        row = mainData.dataTableHostGroups.NewRow();
                        row.ItemArray = new object [] {
													   ids[ i ],
													   HostGroupDispatcher.GetHostGroupName( ids[ i ] ),
                                                       UpdateChecker.updater.GetUpdateTime( ServerCommunication.MessageTypes.Updates.HOSTGROUP , ids[ i ] ) };
                        AddRow( mainData.dataTableHostGroups, row );

                        RefreshHostGroupBlockers( ids[ i ] );

                        RefreshHostGroupHostsData( ids[ i ] );

                        ++i;
                    }
                }

                // Server IDs left over after the table rows ran out are all new groups, handled as
                // in the add branch above.
                while ( i < ids.Length )
                {
					row = mainData.dataTableHostGroups.NewRow();
					row.ItemArray = new object [] {
													   ids[ i ],
													   HostGroupDispatcher.GetHostGroupName( ids[ i ] ),
                                                       UpdateChecker.updater.GetUpdateTime( ServerCommunication.MessageTypes.Updates.HOSTGROUP , ids[ i ] ) };
					AddRow( mainData.dataTableHostGroups, row );

                    RefreshHostGroupBlockers( ids[ i ] );

					RefreshHostGroupHostsData( ids[ i ] );

					++i;
                }

                // Table rows left over after the server list ran out belong to groups the server
                // no longer reports.
                while ( j < rows.Length )
                {
                    DeleteCondition( mainData.dataTableHostGroupHosts,
                        mainData.dataColumnHostGroupHostsHostGroupID.ColumnName + "=" + ( ( long ) rows[ j ][ mainData.dataColumnHostGroupID ] ).ToString() );

                    RemoveRow( mainData.dataTableHostGroups, rows[ j ] );
                    ++j;
                }

                // Runs once, after every add, update and removal, so the tree reflects the final
                // table state.
                mainData.RefreshTreeListFromHostGroupData();

                RefreshHostGroupHosts(); 
            }
        }

        /// <summary>
        /// Makes the HostGroupHosts rows for group id match the host list the dispatcher reports,
        /// using the same sorted merge. It does not consult UpdateChecker, so its callers decide
        /// when it runs. Each row holds HostID, then HostGroupID.
        /// </summary>
        public static void RefreshHostGroupHostsData( long id )
        {
            long [] ids = HostGroupDispatcher.GetHostListOfHostGroup( id );

            sort( ids );
            
            // Selected for this group only and ordered by HostID, so the rows ascend like the
            // sorted host list.
            DataRow [] rows = mainData.dataTableHostGroupHosts.Select( "HostGroupID=" + id , "HostID");

            int i = 0, j = 0;
            DataRow row;

            while ( i < ids.Length
                && j < rows.Length )
            {
                // Here a stored host ID smaller than the server's current one means the host left
                // the group, and its link row is removed; a larger one means the server host is
                // new. Example: server [2,5], rows [2,3] keeps 2, removes 3 and adds 5.
                if ( ( long ) rows[ j ][ mainData.dataColumnHostGroupHostsHostID ] == ids[i] )
                {
                    ++i;
                    ++j;
                }
                else if ( ( long ) rows[ j ][ mainData.dataColumnHostGroupHostsHostID ] < ids[i] )
                {
                    RemoveRow( mainData.dataTableHostGroupHosts , rows[ j ] );
                    ++j;
                }
                else
                {
                    row = mainData.dataTableHostGroupHosts.NewRow();
                    row.ItemArray = new object [] {       ids[i] ,
				    									    id };
		    		AddRow( mainData.dataTableHostGroupHosts, row );

                    ++i;
                }
            }

            while ( i < ids.Length )
            {
                row = mainData.dataTableHostGroupHosts.NewRow();
                row.ItemArray = new object [] {       ids[i] ,
				    								    id };
                // Only this trailing add hands exceptions from AddRow to Logger.DoNothing; the add
                // inside the merge loop above lets them propagate.
                try
                {
					AddRow( mainData.dataTableHostGroupHosts, row );
				}catch(Exception e){
                    Logger.DoNothing(e);
				}
                ++i;
            }

            while ( j < rows.Length )
            {
                RemoveRow( mainData.dataTableHostGroupHosts , rows[ j ] );
                ++j;
            }
        }

        /// <summary>
        /// Copies a blocker's new name into every rule-group row that references it by RealID and
        /// has the given type. The update runs under a lock on the rule-group rows' SyncRoot.
        /// </summary>
        private static void SetBlockerName( string name , long id , int type )
        {
            lock ( mainData.dataTableRuleGroups.Rows.SyncRoot )
            {
                DataRow [] rows = mainData.dataTableRuleGroups.Select(
                    "(" + mainData.dataColumnRealID.ColumnName + "=" + id.ToString() +
                    ") and (" + mainData.dataColumnRuleGroupType.ColumnName + "=" + type.ToString() + ")" );

                foreach ( DataRow row in rows )
                {
                    row[ mainData.dataColumnRuleGroupName ] = name;
                }
            }
        }

        /// <summary>
        /// Syncs the blocker rows of one type with the IDs reported by
        /// Dispatcher.Discpatchers[type], if UpdateChecker flags the given update kind. type is the
        /// dispatcher array index and dType is the value stored in the Type column;
        /// RefreshBlockerData supplies matching pairs. Rows hold ID, name, type, update time and
        /// image index.
        /// </summary>
        public static void RefreshBlockerTypeData( ServerCommunication.MessageTypes.Updates update , int type , Types dType )
        {
            if ( UpdateChecker.updater.NeedsUpdate( update ) )
            {
                long [] ids = Dispatcher.Discpatchers[ type ].GetBlockerIDs();
                
                // Only this type's rows are selected, so blockers of other types are never touched
                // by this call.
                DataRow [] rows = mainData.dataTableBlockers.Select("Type=" + (short) dType,"ID");

                sort( ids );

                int i = 0, j = 0;
                long time;
                DataRow row;
                long delID;
                string name;

                while ( i < ids.Length
                    && j < rows.Length )
                {
                    // The update time is fetched before the ID comparison on every step, so both
                    // the match branch and the add branch can use it.
                    time = UpdateChecker.updater.GetUpdateTime( update , ids[ i ] );

                    if ( ids[ i ] == ( long ) rows[ j ][ mainData.dataColumnBlockerID ] )
                    {
                        if ( time != ( long ) rows[ j ][ mainData.dataColumnBlockerLastUpdate ] )
                        {
                            // The rename and the row rewrite run under the blockers' SyncRoot, and
                            // SetBlockerName takes the rule-group lock inside it, so rule-group
                            // entries get the new name in the same step as the blocker row.
                            lock ( mainData.dataTableBlockers.Rows.SyncRoot )
                            {
                                name = Dispatcher.Discpatchers[ type ].GetBlockerName( ids[ i ] );
                                SetBlockerName( name , ids[ i ] , ( int ) dType );
                                rows[ j ].ItemArray = new object [] {
                                                              ids[ i ],
                                                              name,
                                                              (short) dType,
                                                              time,
                                                              getBlockerImageIndex( dType , ids[ i ] )
                                                          };
                            }
                        }
                        ++i;
                        ++j;
                    }
                    else if ( ids[ i ] < ( long ) rows[ j ][ mainData.dataColumnBlockerID ] )
                    {
                        // New blocker: besides adding the row, the comm window is told about it,
                        // but only once LoadingState has reached 16. RefreshBlockerData calls
                        // IncLoadingState before each type.
                        row = mainData.dataTableBlockers.NewRow();
                        row.ItemArray = new object [] {
													   ids[ i ],
													   Dispatcher.Discpatchers[ type ].GetBlockerName( ids[ i ] ),
                                                       (short) dType,
                                                       time,
                                                       getBlockerImageIndex( dType , ids[ i ] )
                                                   };

                        if (MainDatabase.LoadingState >= 16)
                            mainData.blockerCommWindow(dType,
                                ItemCollectionCommWindow.MessageTypes.Add,
                                (string) row[mainData.dataColumnBlockerName]
                                );
                        try
                        {
                            AddRow( mainData.dataTableBlockers, row );
                        }
                        catch ( Exception e )
                        {
                            Logger.DoNothing( e );
                        }
                        ++i;
                    }
                    else
                    {
                        // A table row with no server counterpart is removed through DeleteBlocker,
                        // which also clears every rule-group and link row naming this ID. Failures
                        // there are swallowed, so the remaining rows are still processed.
                        delID = ( long ) rows[ j ][ mainData.dataColumnBlockerID ];
                        try
                        {
                            MainDatabase.DeleteBlocker( delID , dType, (string) rows[j][mainData.dataColumnBlockerName] );
                        }
                        catch ( Exception e )
                        {
                            Logger.DoNothing( e );
                        }
                        ++j;
                    }
                }

                // Remaining server IDs are new blockers, added as in the merge branch; the time is
                // fetched here because the loop above never reached these IDs.
                while ( i < ids.Length )
                {
					row = mainData.dataTableBlockers.NewRow();
					time = UpdateChecker.updater.GetUpdateTime( update , ids[ i ] );
					row.ItemArray = new object [] {
													   ids[ i ],
													   Dispatcher.Discpatchers[ type ].GetBlockerName( ids[ i ] ),
                                                       (short) dType,
                                                       time,
                                                       getBlockerImageIndex(dType, ids[i])
                                                   };
                    if (MainDatabase.LoadingState >= 16)
                        mainData.blockerCommWindow(dType, 
                            ItemCollectionCommWindow.MessageTypes.Add, 
                            (string) row[mainData.dataColumnBlockerName]
                            );
                    try
                    {
                        AddRow( mainData.dataTableBlockers, row );
                    }
                    catch ( Exception e )
                    {
                        Logger.DoNothing( e );
                    }
					++i;
                }

                // Remaining table rows are blockers the server no longer reports.
                while ( j < rows.Length )
                {
                    delID = ( long ) rows[ j ][ mainData.dataColumnBlockerID ];
                    try
                    {
                        MainDatabase.DeleteBlocker( delID, dType, (string) rows[j][mainData.dataColumnBlockerName] );
                    }
                    catch(Exception e)
                    {
                        Logger.DoNothing( e );
                    }
					++j;
                }
            }
        }

        /// <summary>
        /// Removes a blocker and everything pointing to it. After the comm window gets a Delete
        /// notice, rows are deleted from rule groups (matched by RealID), host links, host-group
        /// links and last the blocker table, so no dependent row outlives the blocker row. type
        /// only goes to the window; the deletes match on ID alone, across all types.
        /// </summary>
        public static void DeleteBlocker(long id, Types type, string name )
        {
            mainData.blockerCommWindow(type,
                ItemCollectionCommWindow.MessageTypes.Delete,
                name
                );
            DeleteCondition( mainData.dataTableRuleGroups, mainData.dataColumnRealID.ColumnName + " = " + id.ToString());
            DeleteCondition( mainData.dataTableHostBlockers, mainData.dataColumnHostBlockerBlockerID.ColumnName + " = " + id.ToString());
            DeleteCondition( mainData.dataTableHostGroupBlockers , mainData.dataColumnHostGroupBlockerBlockerID.ColumnName + " = " + id.ToString());
            DeleteCondition( mainData.dataTableBlockers , mainData.dataColumnBlockerID.ColumnName + " = " + id.ToString());
        }

        /// <summary>
        /// Refreshes the five blocker types in a fixed order, pairing each update kind with a
        /// dispatcher index and a Types value: Filter 1, LogFilter 0, SpecialDevice 2, Quarantine
        /// 4, Printer 3. IncLoadingState runs before each, which feeds the LoadingState &gt;= 16
        /// test in RefreshBlockerTypeData.
        /// </summary>
        public static void RefreshBlockerData()
        {
            IncLoadingState();
            RefreshBlockerTypeData( ServerCommunication.MessageTypes.Updates.FILTER , 1 , Types.Filter );
            IncLoadingState();
            RefreshBlockerTypeData( ServerCommunication.MessageTypes.Updates.LOGFILTER , 0 , Types.LogFilter );
            IncLoadingState();
            RefreshBlockerTypeData( ServerCommunication.MessageTypes.Updates.SPECIALDEVICEFILTER , 2 , Types.SpecialDevice );
            IncLoadingState();
            RefreshBlockerTypeData( ServerCommunication.MessageTypes.Updates.QUARANTINE , 4 , Types.Quarantine );
            IncLoadingState();
            RefreshBlockerTypeData( ServerCommunication.MessageTypes.Updates.PRINTER_RULE, 3 , Types.Printer );
        }

        /// <summary>
        /// Rebuilds the tree list's host entries from the HostGroupHosts table without changing the
        /// tables.
        /// </summary>
        public static void RefreshHostGroupHosts()
        {
            mainData.RefreshTreeListFromHostGroupHostData();
        }

        /// <summary>
        /// Maps dispatcher blocker kinds onto the Types values stored in the tables. RuleGroup maps
        /// to Types.Role, and any unlisted value gives 0.
        /// </summary>
        public static short DispatcherToType( Dispatcher.BlockerTypes type )
        {
            switch ( type )
            {
                case Dispatcher.BlockerTypes.Filter:
                    return ( short ) Types.Filter;

                case Dispatcher.BlockerTypes.LogFilter:
                    return ( short ) Types.LogFilter;

                case Dispatcher.BlockerTypes.Quarantine:
                    return ( short ) Types.Quarantine;

                case Dispatcher.BlockerTypes.SpecialDevices:
                    return ( short ) Types.SpecialDevice;

                case Dispatcher.BlockerTypes.Printer:
                    return ( short ) Types.Printer;

                case Dispatcher.BlockerTypes.RuleGroup:
                    return ( short ) Types.Role;

                default:
                    return ( short ) 0;
            }
        }

		/// <summary>
		/// Lets a dispatcher array index be passed directly, as the per-dispatcher loops below do,
		/// by casting it to Dispatcher.BlockerTypes.
		/// </summary>
		public static short DispatcherToType( int type )
		{
			return DispatcherToType( ( Dispatcher.BlockerTypes ) type );
		}

        /// <summary>
        /// Inverse of DispatcherToType for the same six pairs; unlisted Types values give 0.
        /// </summary>
        public static short TypeToDispatcher( Types type )
        {
            switch ( type )
            {
                case Types.Filter:
                    return ( short ) Dispatcher.BlockerTypes.Filter;

                case Types.LogFilter:
                    return ( short ) Dispatcher.BlockerTypes.LogFilter;

                case Types.Quarantine:
                    return ( short ) Dispatcher.BlockerTypes.Quarantine;

                case Types.SpecialDevice:
                    return ( short ) Dispatcher.BlockerTypes.SpecialDevices;

                case Types.Printer:
                    return ( short ) Dispatcher.BlockerTypes.Printer;

                case Types.Role:
                    return ( short ) Dispatcher.BlockerTypes.RuleGroup;

                default:
                    return ( short ) 0;
            }
        }

		/// <summary>
		/// Casts an int to Types first, so raw Type column values can be passed in.
		/// </summary>
		public static short TypeToDispatcher( int type )
		{
			return TypeToDispatcher( ( Types ) type );
		}

        /// <summary>
        /// For host id, syncs the HostBlockers link rows with each dispatcher's list of blockers
        /// for that host, one dispatcher per pass. Rows hold host ID, blocker ID and blocker type,
        /// where the type is DispatcherToType of the loop index d. This method does not consult
        /// UpdateChecker.
        /// </summary>
        public static void RefreshHostBlockers( long id )
        {
            for( int d = 0; d < Dispatcher.Discpatchers.Length; ++d )
            {
                long [] ids = Dispatcher.Discpatchers[ d ].GetBlockerListOfHost( id );

                sort( ids );
                
                // Rows are filtered by host and by this dispatcher's type, so each pass only sees
                // and changes its own links.
                DataRow [] rows = mainData.dataTableHostBlockers.Select("(" + 
                    mainData.dataColumnHostBlockerHostID.ColumnName + "=" + id.ToString() + " ) and (" +
                    mainData.dataColumnHostBlockerBlockerType + "=" + MainDatabase.DispatcherToType( d ).ToString() + " )");

                int i = 0, j = 0;
                DataRow row;

                while ( i < ids.Length
                    && j < rows.Length )
                {
                    if ( ids[ i ] == ( long ) rows[ j ][ mainData.dataColumnHostBlockerBlockerID ] )
                    {
                        ++i;
                        ++j;
                    }
                    else if ( ids[ i ] < ( long ) rows[ j ][ mainData.dataColumnHostBlockerBlockerID ] )
                    {
                        // A server ID smaller than the stored one has no row yet, so a link is
                        // added; a larger one means the stored link is gone from the server, and
                        // it is removed.
                        row = mainData.dataTableHostBlockers.NewRow();
                        row.ItemArray = new object [] {       id ,
				    									        ids[i],
                                                                MainDatabase.DispatcherToType( d ) };
		    			AddRow( mainData.dataTableHostBlockers, row );

                        ++i;
                    }
                    else
                    {
                        RemoveRow( mainData.dataTableHostBlockers , rows[j] );
                        ++j;
                    }
                }

                // After the merge at least one side is exhausted, so at most one of the two
                // trailing loops has work.
                while ( j < rows.Length )
                {
                    RemoveRow( mainData.dataTableHostBlockers , rows[j] );
                    ++j;
                }

                while ( i < ids.Length )
                {
					row = mainData.dataTableHostBlockers.NewRow();
					row.ItemArray = new object [] {       id ,
				    									    ids[i],
                                                            MainDatabase.DispatcherToType( d ) };
					AddRow( mainData.dataTableHostBlockers, row );

                    ++i;
                }
            }
        }

        /// <summary>
        /// Same merge as RefreshHostBlockers, but for a host group's blocker links in
        /// HostGroupBlockers; rows hold group ID, blocker ID and type.
        /// </summary>
        public static void RefreshHostGroupBlockers( long id )
        {
            for ( int d = 0; d < Dispatcher.Discpatchers.Length; ++d )
            {
                long [] ids = Dispatcher.Discpatchers[ d ].GetBlockerListOfHostGroup( id );

                sort( ids );
                
                DataRow [] rows = mainData.dataTableHostGroupBlockers.Select("(" + 
                    mainData.dataColumnHostGroupBlockerHostGroupID.ColumnName + "=" + id.ToString() + ")and(" +
                    mainData.dataColumnHostGroupBlockerBlockerType + "=" + MainDatabase.DispatcherToType( d ).ToString() + ")");

                int i = 0, j = 0;
                DataRow row;

                while ( i < ids.Length
                    && j < rows.Length )
                {
                    if ( ids[ i ] == ( long ) rows[ j ][ mainData.dataColumnHostGroupBlockerBlockerID ] )
                    {
                        ++i;
                        ++j;
                    }
                    else if ( ids[ i ] < ( long ) rows[ j ][ mainData.dataColumnHostGroupBlockerBlockerID ] )
                    {
                        row = mainData.dataTableHostGroupBlockers.NewRow();
                        row.ItemArray = new object [] {       id ,
				    									    ids[i],
                                                            MainDatabase.DispatcherToType( d ) };
		    			AddRow( mainData.dataTableHostGroupBlockers, row );

                        ++i;
                    }
                    else
                    {
                        RemoveRow( mainData.dataTableHostGroupBlockers , rows[j] );
                        ++j;
                    }
                }

                while ( j < rows.Length )
                {
                    RemoveRow( mainData.dataTableHostGroupBlockers , rows[j] );
                    ++j;
                }

                while ( i < ids.Length )
                {
					row = mainData.dataTableHostGroupBlockers.NewRow();
					row.ItemArray = new object [] {       id ,
				    									    ids[i],
                                                            MainDatabase.DispatcherToType( d ) };
					AddRow( mainData.dataTableHostGroupBlockers, row );

                    ++i;
                }
            }
        }


        /// <summary>
        /// Syncs the rows for the lists each dispatcher returns from GetBlockerListOfEveryHost,
        /// stored in HostGroupBlockers under host group ID 0, but only when UpdateChecker flags an
        /// EVERYHOST update. It uses the same per-dispatcher merge as RefreshHostGroupBlockers.
        /// </summary>
        public static void RefreshEveryHostBlockers()
        {
			if ( UpdateChecker.updater.NeedsUpdate( ServerCommunication.MessageTypes.Updates.EVERYHOST ) )
			{
				for( int d = 0; d < Dispatcher.Discpatchers.Length; ++d )
				{
					long [] ids = Dispatcher.Discpatchers[ d ].GetBlockerListOfEveryHost();

					sort( ids );
                
					// Group ID 0 is the key for these rows, both in this filter and in the rows
					// added below.
					DataRow [] rows = mainData.dataTableHostGroupBlockers.Select("(" + 
						mainData.dataColumnHostGroupBlockerHostGroupID.ColumnName + "=0) and (" +
						mainData.dataColumnHostGroupBlockerBlockerType + "=" + MainDatabase.DispatcherToType( d ).ToString() + ")");

					int i = 0, j = 0;
					DataRow row;

					while ( i < ids.Length
						&& j < rows.Length )
					{
						if ( ids[ i ] == ( long ) rows[ j ][ mainData.dataColumnHostGroupBlockerBlockerID ] )
						{
							++i;
							++j;
						}
						else if ( ids[ i ] < ( long ) rows[ j ][ mainData.dataColumnHostGroupBlockerBlockerID ] )
						{
							row = mainData.dataTableHostGroupBlockers.NewRow();
							row.ItemArray = new object [] {       0 ,
                                                                ids[i],
                                                                MainDatabase.DispatcherToType( d ) };
							AddRow( mainData.dataTableHostGroupBlockers, row );

							++i;
						}
						else
						{
							RemoveRow( mainData.dataTableHostGroupBlockers , rows[j] );
							++j;
						}
					}

					while ( j < rows.Length )
					{
						RemoveRow( mainData.dataTableHostGroupBlockers , rows[j] );
						++j;
					}

					while ( i < ids.Length )
					{
						row = mainData.dataTableHostGroupBlockers.NewRow();
						row.ItemArray = new object [] {       0 ,
                                                            ids[i],
                                                            MainDatabase.DispatcherToType( d ) };
                        // As in the other trailing loops, only this add hands exceptions from
                        // AddRow to Logger.DoNothing.
                        try
                        {
                            AddRow( mainData.dataTableHostGroupBlockers, row );
                        }
                        catch ( Exception e )
                        {
                            Logger.DoNothing( e );
                        }
						++i;
					}
				}}
        }

        #endregion

        #region TableStuff

		/// <summary>
		/// Picks the image index for a blocker row. For a SpecialDevice blocker it takes the first
		/// device in the blocker's list, finds that device's name in dataTableSpecialDevices and
		/// its position through CSpecialDeviceInfo.FindByName, then shifts that position; any step
		/// that finds nothing falls back to the Types value.
		/// </summary>
		private static int getBlockerImageIndex( Types type , long id )
        {
            if ( type == Types.SpecialDevice )
            {
                long [] devices = Dispatcher.specialDeviceDispatcher.GetSpecialDeviceFilterSpecialDeviceList( id );
                // A special-device filter with no devices falls through to the default index.
                if ( devices.Length > 0 )
                {
                    DataRow [] rows = mainData.dataTableSpecialDevices.Select(
                        mainData.dataColumnSpecialDeviceID.ColumnName + "=" + devices[ 0 ] );
                    if ( rows.Length > 0 )
                    {
                        string name = ( string ) rows[ 0 ][ mainData.dataColumnSpecialDeviceName ];
                        int index = Functions.Blockers.CSpecialDeviceContainer.CSpecialDeviceInfo.FindByName( name );
                        if ( index >= 0 )
                        {
                            // Shift traced: position 0 gives 17, 3 gives 20, 4 gives 21 then 22,
                            // 10 gives 27 then 28, and 11 gives 28, 29, then 30. So 21 and 29 are
                            // never returned.
                            index += 17;
                            if ( index > 20 )
                            {
                                ++index;
                            }
                            if ( index > 28 )
                            {
                                ++index;
                            }
                            return index;
                        }
                    }
                }
            }
            // For every type other than SpecialDevice, and for special-device lookups that fail,
            // the index is the numeric Types value.
            return ( int ) type;
        }

		#region IDs

        /// <summary>
        /// Returns the synthetic rule-group ID for a real ID, or 0 for id 0. With Group true the
        /// result is cached in RuleIDCollector per real ID, so one group keeps the same synthetic
        /// ID; with Group false it returns the first of id+1, id+2, and so on that is not yet used
        /// in the RuleGroupID column, without caching.
        /// </summary>
        public static long GetRuleID( long id, bool Group )
        {
            if ( id == 0 )
                return 0;

            if ( Group )
            {
                // The first use creates a one-entry cache.
                if ( RuleIDCollector == null )
                {
                    RuleIDCollector = new RuleIDCollectorItem[ 1 ];
                    RuleIDCollector[ 0 ].realID = id;
                    RuleIDCollector[ 0 ].id = GetRuleID( id , false );
                    return RuleIDCollector[ 0 ].id;
                }
                else
                {
                    for ( int i = 0; i < RuleIDCollector.Length; ++i )
                    {
                        // Linear search; the cache only grows, one entry per distinct group real
                        // ID.
                        if ( RuleIDCollector[ i ].realID == id )
                        {
                            return RuleIDCollector[ i ].id;
                        }
                    }
                    // A cache miss allocates an array one larger, copies the old entries from
                    // index 1 on and puts the new entry at index 0, which is why index 0 is
                    // returned.
                    RuleIDCollectorItem [] temp = new RuleIDCollectorItem[ RuleIDCollector.Length + 1];
                    RuleIDCollector.CopyTo( temp , 1 );
                    temp[0].realID = id;
                    temp[0].id = GetRuleID( id , false );
                    RuleIDCollector = temp;

                    return RuleIDCollector[ 0 ].id;
                }
            }

            // Example: id 5 with RuleGroupIDs 6 and 7 taken returns 8. Nothing reserves the
            // returned ID; it counts as taken only once a row with it is in the table. The loop
            // ends without a hit only if tryid wraps round to 0, which returns 0.
            long tryid = 0;
            while ( ( ++tryid ) != 0 )
            {
                if ( mainData.dataTableRuleGroups.Select( "" + mainData.dataColumnRuleGroupID + "=" + ( tryid + id ).ToString() ).Length == 0 )
                    return tryid + id;
            }
            return 0;
        }

        /// <summary>
        /// Finds the synthetic ID of the rule-group row with this RealID. It returns 0 unless
        /// exactly one row matches, so a blocker placed in several groups yields 0.
        /// </summary>
        public static long RealIDToID( long id )
        {
            DataRow [] rows = mainData.dataTableRuleGroups.Select( mainData.dataColumnRealID.ColumnName + " = " + id );
            if ( rows.Length == 1 )
            {
                return ( long ) rows[ 0 ][ mainData.dataColumnRuleGroupID ];
            }
            return 0;
        }

        /// <summary>
        /// Reverse lookup: the RealID of the first row with this synthetic ID, or 0 if none.
        /// </summary>
        public static long IDToRealID( long id )
        {
            DataRow [] rows = mainData.dataTableRuleGroups.Select( mainData.dataColumnRuleGroupID.ColumnName + " = " + id );
            if ( rows.Length >= 1 )
            {
                return ( long ) rows[ 0 ][ mainData.dataColumnRealID ];
            }
            return 0;
        }

        /// <summary>
        /// Syncs the rule-group child rows of group id with the blocker IDs that disp reports for
        /// it. Children are keyed by ParentID equal to the group's cached synthetic ID, have a Type
        /// below Types.Bound and are matched on RealID. New children copy name, type, update time
        /// and image index from the blocker's row in dataTableBlockers and get a fresh synthetic
        /// ID.
        /// </summary>
        public static void RefreshGroupBlockers( long id , CRuleGroupDispatcher disp )
        {
            long [] ids = disp.GetGroupBlockers( id );
            // Named realid, but it holds the group's synthetic ID from the cache, which is what
            // the child rows store as ParentID.
            long realid = GetRuleID( id , true );

            sort( ids );

            // Children are ordered by RealID, so they ascend like the sorted blocker IDs.
            DataRow [] rows = mainData.dataTableRuleGroups.Select(
                "(" + mainData.dataColumnRuleGroupParentID.ColumnName + "=" + realid +
                ") and (" + mainData.dataColumnRuleGroupType.ColumnName + "<" + ( short ) Types.Bound + ")" , 
                mainData.dataColumnRealID.ColumnName );

            int i = 0, j = 0;

            DataRow [] blockerrows;
            DataRow row;
            
            while ( i < ids.Length
                && j < rows.Length )
            {
                if ( ids[ i ] == ( long ) rows[ j ][ mainData.dataColumnRealID ] )
                {
                    // A match only refreshes the child's name from the blocker row; if the blocker
                    // row is missing, the child is left as it is.
                    blockerrows = mainData.dataTableBlockers.Select( mainData.dataColumnBlockerID.ColumnName + "=" + ids[ i ] );
                    if ( blockerrows.Length > 0 )
                    {
                        lock ( mainData.dataTableRuleGroups.Rows.SyncRoot )
                        {
                            rows[ j ][ mainData.dataColumnRuleGroupName ] =
                                blockerrows[ 0 ][ mainData.dataColumnBlockerName ];
                        }
                    }

                    ++i;
                    ++j;
                }
                else if ( ids[ i ] < ( long ) rows[ j ][ mainData.dataColumnRealID ] )
                {
                    // A blocker ID not yet among the children is added only if dataTableBlockers
                    // has it; otherwise it is skipped and the next refresh tries again.
                    blockerrows = mainData.dataTableBlockers.Select( mainData.dataColumnBlockerID.ColumnName + "=" + ids[ i ] );
                    if ( blockerrows.Length > 0 )
                    {
                        row = mainData.dataTableRuleGroups.NewRow();
                        // Values follow the rule-group column order: synthetic ID, parent
                        // synthetic ID, name, type, last update, real ID, image index. GetRuleID(
                        // id, true ) returns the same cached value as realid above.
                        row.ItemArray = new object [] {       GetRuleID( ids[ i ] , false ),
                                                                GetRuleID( id , true ) ,
                                                                blockerrows [ 0 ][ mainData.dataColumnBlockerName ],
                                                                blockerrows [ 0 ][ mainData.dataColumnBlockerType ],
                                                                blockerrows [ 0 ][ mainData.dataColumnBlockerLastUpdate ],
                                                                ids[ i ] ,
                                                                blockerrows [ 0 ][ mainData.dataColumnBlockerImageIndex ]};
                        AddRow( mainData.dataTableRuleGroups, row );
                    }

                    ++i;
                }
                else
                {
                    // A child whose RealID is below the next server ID is no longer in the group
                    // on the server.
                    RemoveRow( mainData.dataTableRuleGroups , rows[j] );
                    ++j;
                }
            }

            while ( i < ids.Length )
            {
                blockerrows = mainData.dataTableBlockers.Select( mainData.dataColumnBlockerID.ColumnName + "=" + ids[ i ] );
                if ( blockerrows.Length > 0 )
                {
                    row = mainData.dataTableRuleGroups.NewRow();
                    row.ItemArray = new object [] {       GetRuleID( ids[ i ] , false ),
                                                        GetRuleID( id , true ) ,
                                                        blockerrows [ 0 ][ mainData.dataColumnBlockerName ],
                                                        blockerrows [ 0 ][ mainData.dataColumnBlockerType ],
                                                        blockerrows [ 0 ][ mainData.dataColumnBlockerLastUpdate ],
                                                        ids[ i ] ,
                                                        blockerrows [ 0 ][ mainData.dataColumnBlockerImageIndex ]};
                    AddRow( mainData.dataTableRuleGroups, row );
                }
                ++i;
            }

            // Trailing child rows with no server ID are removed.
            while ( j < rows.Length )
            {
                RemoveRow( mainData.dataTableRuleGroups , rows[j] );
                ++j;
            }
        }
		#endregion
        #endregion

        /// <summary>
        /// Formats a revision as "major.minor-hotfix#hotfix", writing "beta" in place of the minor
        /// part when it equals BetaValue.
        /// </summary>
        public static string BuildRevisionString( string major , string minor , string hotfix )
        {
            if ( minor == BetaValue.ToString() )
                return major + ".beta-hotfix#" + hotfix;
            else
                return major + "." + minor + "-hotfix#" + hotfix;
        }

        /// <summary>
        /// Unpacks a revision number: bits 24 to 31 are major, 16 to 23 minor, 0 to 15 hotfix.
        /// Example: 0x01020003 gives major 1, minor 2, hotfix 3, formatted as "1.2-hotfix#3" unless
        /// 2 equals BetaValue. 0 means no revision and gives an empty string.
        /// </summary>
        public static string BuildRevisionString( long x )
        {
            if ( x == 0 )
                return "";
            int major = ( int ) ( x >> 24 ) & 0xFF;
            int minor = ( int ) ( x >> 16 ) & 0xFF;
            int hotfix = ( int ) x & 0xFFFF;
            return BuildRevisionString( major.ToString() , minor.ToString() , hotfix.ToString() );
        }

        /// <summary>
        /// Parses strings in the format above back into parts. Example "1.2-hotfix#3": the dot at 1
        /// gives major 1, the text between position 2 and the marker gives minor 2, and the text
        /// after the 8-character marker gives hotfix 3. A minor part that does not parse, such as
        /// "beta", becomes 255.
        /// </summary>
        public static Revision BuildRevision_Str( string str )
        {
            long major = 0 , minor = 0 , hotfix;
            string temp = str;

            int dotPos = temp.IndexOf( '.' );
            int hotfixPos = temp.IndexOf( "-hotfix#" );
            // A dot at position 0, or no dot, leaves major 0 and starts the minor text at 0.
            // Non-numeric major text throws, since only the minor conversion is caught.
            if ( dotPos > 0 )
            {
                major = Convert.ToInt64( temp.Substring( 0 , dotPos ) );
                ++dotPos;
            }
            else
            {
                dotPos = 0;
            }

            // Without the marker IndexOf gives -1, so this test fails once a dot was found and the
            // text after the dot is read as the hotfix: "1.2" gives major 1, minor 0, hotfix 2,
            // and a bare "7" gives hotfix 7.
            if ( hotfixPos >= dotPos )
            {
                try
                {
                    minor = Convert.ToInt64( temp.Substring( dotPos, hotfixPos - dotPos ) );
                }
                catch( Exception e )
                {
                    Logger.DoNothing( e );
                    minor = 255;
                }
                hotfixPos = hotfixPos + "-hotfix#".Length;
            }
            else
            {
                hotfixPos = dotPos;
            }

            // A string ending right after the marker gives hotfix 0 instead of converting an empty
            // substring.
            if ( hotfixPos < temp.Length )
            {
                hotfix = Convert.ToInt64( temp.Substring( hotfixPos ) );
            }
            else
            {
                hotfix = 0;
            }

            return new Revision { major = major , minor = minor , hotfix = hotfix };
        }

        /// <summary>
        /// Packs the parsed parts into the layout BuildRevisionString(long) unpacks, so
        /// "1.2-hotfix#3" gives 0x01020003 and "1.beta-hotfix#3" gives 0x01FF0003. The parts are
        /// ORed without masking, so a minor above 0xFF or a hotfix above 0xFFFF overlaps the next
        /// field.
        /// </summary>
        public static long BuildRevision( string str )
        {
            MainDatabase.Revision rev = MainDatabase.BuildRevision_Str( str );
            return rev.major << 24 | rev.minor << 16 | rev.hotfix;
        }
	}
}
