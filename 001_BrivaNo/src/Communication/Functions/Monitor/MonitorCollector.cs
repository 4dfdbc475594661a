/*
 * Collects monitor events from a dispatcher connection into one shared DataTable that monitor
 * pages and MonitorDataView display. StartCollecting registers the collector with Dispatcher,
 * which then passes each incoming message to HandleMessage. HandleMessage decodes the message into
 * an Event, can drop an exact repeat of the previous event, and has BuildRowFromEvent turn it into
 * a DataRow. Rows are only buffered in CollectedItemsStruct; a two-second Windows Forms timer
 * moves them into the table and then, if auto-scroll is checked, scrolls the registered page to
 * its end. StopCollecting closes the dispatcher monitor, sends a close message and stops the
 * timer.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BrivaNo.Communication.ServerCommunication;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.PositionLoader;
using System.Threading;

namespace BrivaNo.Communication.Functions.Monitor
{
	public class MonitorCollector : LoadXtraUserControl,iMonitor
	{

		DataSet dataSet;
		public DataTable dataTable;
		public DataColumn dataColumnEvent;
		public DataColumn dataColumnTime;
		DataColumn dataColumnClient;
		DataColumn dataColumnUser;
		DataColumn dataColumnFromProcess;
		DataColumn dataColumnFromProcessID;
		DataColumn dataColumnToProcess;
		DataColumn dataColumnToProcessID;
		public DataColumn dataColumnOldEntry;
		public DataColumn dataColumnNewEntry;
		DataColumn dataColumnDescription;
		DataColumn dataColumnDescriptionID;
		public DataColumn dataColumnResult;
		public DataColumn dataColumnClientID;


		/// <summary>
		/// Buffer between the code that builds rows and the timer that inserts them: the mutex
		/// guards rows, and the Windows Forms timer ticks on the thread running the form's message
		/// loop.
		/// </summary>
		public class CollectedItemsStruct
		{
			public Mutex mutex;
			public ArrayList rows;
			public System.Windows.Forms.Timer timer;
			const int TimerSecs=2;
			public CollectedItemsStruct()
			{
				mutex=new Mutex();
				rows=new ArrayList();
				timer=new System.Windows.Forms.Timer();
				timer.Interval=TimerSecs*1000;
			}
			public void AddItem(DataRow row)
			{
				mutex.WaitOne();
				rows.Add(row);
				mutex.ReleaseMutex();

			}
			/// <summary>
			/// Moves every buffered row into table while holding both the mutex and the table's row
			/// lock, then empties the buffer. A row that Rows.Add rejects is skipped, and it is
			/// still removed from the buffer.
			/// </summary>
			public bool InsertToTable(DataTable table)
			{
				
				mutex.WaitOne();
				// True when the buffer held rows, so the caller knows whether to auto-scroll.
				bool hadRows= rows.Count>0;
				lock(table.Rows.SyncRoot)
				{
				foreach(DataRow row in rows)
				{
					try{
					table.Rows.Add(row);
					}
					catch{}
				}
				}
				rows.Clear();
				mutex.ReleaseMutex();
			
				return hadRows;
			}

		}
		CollectedItemsStruct collectedItems=null;

		/// <summary>
		/// Decoded form of one monitor message. Equals compares every field except time, so two
		/// events that differ only in their timestamp count as equal.
		/// </summary>
		struct Event
		{
			public DateTime time;
			public long id;
			public string user;
			public string fromprocess;
			public int fromprocessid;
			public string toprocess;
			public int toprocessid;
			public string oldentry;
			public string newentry;
			public string descr;
			public long descriptionID;
			public int result;

			public int _event;
			public override bool Equals(object obj)
			{
				if(!(obj is Event))
					return false;
				Event eventObj = (Event)obj;
				if(	id==eventObj.id &&
					user==eventObj.user &&
					fromprocess==eventObj.fromprocess &&
					_event==eventObj._event &&
					fromprocessid==eventObj.fromprocessid &&
					toprocess==eventObj.toprocess &&
					toprocessid==eventObj.toprocessid &&
					oldentry==eventObj.oldentry &&
					newentry==eventObj.newentry &&
					descr==eventObj.descr &&
					descriptionID==eventObj.descriptionID&&
					result==eventObj.result)
					return true;
				return false;
			}
			public override int GetHashCode()
			{
				return base.GetHashCode();
			}
			/// <summary>
			/// Reads the fields in a fixed order, so this order must match how the sender packed
			/// the message; each string read takes a preceding DWord as its argument to getString.
			/// </summary>
			public void BuildFromMessage(CMessage message)
			{
				_event=(int)message.Type;
				time=Time.toDateTime(message.getDWord64());
				id=message.getDWord64();

				user=message.getString(message.getDWord());
				fromprocess=message.getString(message.getDWord());
				fromprocessid=message.getDWord();
				toprocess=message.getString(message.getDWord());
				toprocessid=message.getDWord();
				oldentry=message.getString(message.getDWord());
				newentry=message.getString(message.getDWord());
				descr=message.getString(message.getDWord());
				descriptionID=message.getDWord64();
				result=message.getDWord();
			}
		}


		/// <summary>
		/// Lazily created on first access to Collector. The constructor has no access modifier and
		/// is therefore private, so this is the only instance.
		/// </summary>
		private static MonitorCollector collector=null;
		public static MonitorCollector Collector
		{
			get
			{
				if(collector==null)
				{
					collector=new MonitorCollector();
				}
				return collector;
			}
		}

		
		MonitorPage[] mon_page_array;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		MonitorCollector()
		{
			InitializeComponent();
			mon_page_array=new MonitorPage[0];
			lastEvent=new Event();
			collectedItems=new CollectedItemsStruct();
			collectedItems.timer.Tick+=new EventHandler(timer_Tick);
		}
		/// <summary>
		/// Only the first page passed in is kept: once the array holds one page, later calls return
		/// without changing it.
		/// </summary>
		public static void AddMonitorPage(MonitorPage monpage)
		{
			if(MonitorCollector.Collector.mon_page_array.Length>0)
			{
				return;
			}
			MonitorPage[] tempArray=new MonitorPage[MonitorCollector.Collector.mon_page_array.Length+1];
			MonitorCollector.Collector.mon_page_array.CopyTo(tempArray,1);
			tempArray[0]=monpage;
			MonitorCollector.Collector.mon_page_array=tempArray;

		}
		
		DataColumn dataColumnProcessSum;
		DataColumn dataColumnDescSum;

		#region Start/Stop

		/// <summary>
		/// Id returned by Dispatcher.CreateMonitor. 0 means no monitor is running, and Running
		/// reports exactly that.
		/// </summary>
		int dispatcherID=0;
		public bool Running
		{
			get
			{
				return dispatcherID!=0;
			}

		}
		/// <summary>
		/// Creates a dispatcher monitor when no id is stored, or when Dispatcher.getThreadStruct
		/// for the stored id reports a different id; otherwise the call does nothing. On creation
		/// it also sets RegistryHandler.RunMonitor and starts the flush timer.
		/// </summary>
		public static void StartCollecting()
		{
			if(Collector.dispatcherID==0 || Dispatcher.getThreadStruct(Collector.dispatcherID).id!=Collector.dispatcherID)
			{
				CMessage message=new CMessage();
				message.Type=0xFF0401;
				Collector.dispatcherID=Dispatcher.CreateMonitor(message,Collector);
				RegistryHandler.RunMonitor=true;
				Collector.collectedItems.timer.Start();
			}
		}
		/// <summary>
		/// Does nothing when no monitor id is stored. The timer stops without a final flush, so
		/// rows still in the buffer wait there until collecting is started again.
		/// </summary>
		public static void StopCollecting()
		{
			if(Collector.dispatcherID!=0)
			{
				Dispatcher.CloseMonitor(Collector.dispatcherID);
				Dispatcher.Communicate(new CloseMonitorSender(),new CloseMonitorSender(),0);
				Collector.dispatcherID=0;
				RegistryHandler.RunMonitor=false;
				Collector.collectedItems.timer.Stop();

			}
		}
		#endregion
		System.ComponentModel.ISynchronizeInvoke invoker;
		/// <summary>
		/// Takes the same row lock as InsertToTable, so a clear cannot interleave with a flush.
		/// Rows still in the buffer are not cleared and appear at the next tick.
		/// </summary>
		public static void ClearData()		
		{
			lock(Collector.dataTable.Rows.SyncRoot)
			{
				Collector.dataTable.Rows.Clear();
			}
		}
		public static void SetMyIvoker(System.ComponentModel.ISynchronizeInvoke invoker)
		{
			Collector.invoker=invoker;
		}
		/// <summary>
		/// Trims the table to at most num rows by removing from index 0, which holds the oldest
		/// insertions; for example, 105 rows with num 100 removes 5. A num of zero or less leaves
		/// the table unchanged.
		/// </summary>
		public static void SetDataTableDepth(int num)
		{
			if(num>0)
			{
				
				lock(MonitorCollector.Collector.dataTable.Rows.SyncRoot)
				{
				while(MonitorCollector.Collector.dataTable.Rows.Count>num)
				{
					MonitorCollector.Collector.dataTable.Rows.RemoveAt(0);
				}
				}
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
			this.dataSet = new System.Data.DataSet();
			this.dataTable = new System.Data.DataTable();
			this.dataColumnEvent = new System.Data.DataColumn();
			this.dataColumnTime = new System.Data.DataColumn();
			this.dataColumnClient = new System.Data.DataColumn();
			this.dataColumnUser = new System.Data.DataColumn();
			this.dataColumnFromProcess = new System.Data.DataColumn();
			this.dataColumnFromProcessID = new System.Data.DataColumn();
			this.dataColumnToProcess = new System.Data.DataColumn();
			this.dataColumnToProcessID = new System.Data.DataColumn();
			this.dataColumnOldEntry = new System.Data.DataColumn();
			this.dataColumnNewEntry = new System.Data.DataColumn();
			this.dataColumnDescription = new System.Data.DataColumn();
			this.dataColumnDescriptionID = new System.Data.DataColumn();
			this.dataColumnResult = new System.Data.DataColumn();
			this.dataColumnClientID = new System.Data.DataColumn();
			this.dataColumnProcessSum = new System.Data.DataColumn();
			this.dataColumnDescSum = new System.Data.DataColumn();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
			// 
			// dataSet
			// 
			this.dataSet.DataSetName = "NewDataSet";
			this.dataSet.Locale = new System.Globalization.CultureInfo("hu-HU");
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
																		 this.dataTable});
			// 
			// dataTable
			// 
			this.dataTable.Columns.AddRange(new System.Data.DataColumn[] {
																			 this.dataColumnEvent,
																			 this.dataColumnTime,
																			 this.dataColumnClient,
																			 this.dataColumnUser,
																			 this.dataColumnFromProcess,
																			 this.dataColumnFromProcessID,
																			 this.dataColumnToProcess,
																			 this.dataColumnToProcessID,
																			 this.dataColumnOldEntry,
																			 this.dataColumnNewEntry,
																			 this.dataColumnDescription,
																			 this.dataColumnDescriptionID,
																			 this.dataColumnResult,
																			 this.dataColumnClientID,
																			 this.dataColumnProcessSum,
																			 this.dataColumnDescSum});
			this.dataTable.TableName = "Table";
			// 
			// dataColumnEvent
			// 
			this.dataColumnEvent.ColumnName = "Event";
			this.dataColumnEvent.DataType = typeof(int);
			// 
			// dataColumnTime
			// 
			this.dataColumnTime.ColumnName = "Time";
			this.dataColumnTime.DataType = typeof(System.DateTime);
			// 
			// dataColumnClient
			// 
			this.dataColumnClient.ColumnName = "Client";
			// 
			// dataColumnUser
			// 
			this.dataColumnUser.ColumnName = "User";
			// 
			// dataColumnFromProcess
			// 
			this.dataColumnFromProcess.ColumnName = "From Process";
			// 
			// dataColumnFromProcessID
			// 
			this.dataColumnFromProcessID.ColumnName = "From Process ID";
			this.dataColumnFromProcessID.DataType = typeof(int);
			// 
			// dataColumnToProcess
			// 
			this.dataColumnToProcess.ColumnName = "To Process";
			// 
			// dataColumnToProcessID
			// 
			this.dataColumnToProcessID.Caption = "To Process ID";
			this.dataColumnToProcessID.ColumnName = "To Process ID";
			this.dataColumnToProcessID.DataType = typeof(int);
			// 
			// dataColumnOldEntry
			// 
			this.dataColumnOldEntry.ColumnName = "Old Entry";
			// 
			// dataColumnNewEntry
			// 
			this.dataColumnNewEntry.ColumnName = "New Entry";
			// 
			// dataColumnDescription
			// 
			this.dataColumnDescription.ColumnName = "Description";
			// 
			// dataColumnDescriptionID
			// 
			this.dataColumnDescriptionID.ColumnName = "Description ID";
			// 
			// dataColumnResult
			// 
			this.dataColumnResult.ColumnName = "Result";
			this.dataColumnResult.DataType = typeof(int);
			// 
			// dataColumnClientID
			// 
			this.dataColumnClientID.ColumnName = "ClientID";
			this.dataColumnClientID.DataType = typeof(long);
			// 
			// dataColumnProcessSum
			// 
			this.dataColumnProcessSum.ColumnName = "Process Sum";
			// 
			// dataColumnDescSum
			// 
			this.dataColumnDescSum.ColumnName = "Description Sum";
			// 
			// MonitorCollector
			// 
			this.Name = "MonitorCollector";
			this.Size = new System.Drawing.Size(200, 184);
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();

		}
		#endregion

		/// <summary>
		/// For type 0xA00 the first DWord decides the return value: 1 gives false and anything else
		/// gives true. Every other message becomes an Event. With MonitorPage.FilterRepeated set,
		/// an event equal to lastEvent is dropped, so A, A, A yields one row while A, B, A yields
		/// three.
		/// </summary>
		public bool HandleMessage(CMessage message)
		{
			if(message.Type==0xA00)
			{
				int result=message.getDWord();
				if(result==1)
				{
						return false;
				}
				else
					return true;
			}
			else 
			{
				
				Event _event=new Event();
				_event.BuildFromMessage(message);
				if(!lastEvent.Equals(_event)||!MonitorPage.FilterRepeated)
				{
					lastEvent=_event;
					BuildRowFromEvent(_event);
				}

			}

			return false;
		}

		
		

		/// <summary>
		/// The host name and description name come from MainDatabase lookups made before the table
		/// lock is taken. The row is only created here; timer_Tick adds it to dataTable later
		/// through collectedItems.
		/// </summary>
		void BuildRowFromEvent(Event _event)
		{
			string hostName=DataBase.MainDatabase.GetHostName(_event.id);
			string descriptionString=DataBase.MainDatabase.findIDName(_event.descriptionID);
			DataRow newrow;
			lock(dataTable.Rows.SyncRoot)
			{
			newrow=dataTable.NewRow();
			
			newrow[dataColumnClient]=hostName;
			newrow[dataColumnClientID]=_event.id;
			newrow[dataColumnDescription]=_event.descr;
			newrow[dataColumnDescriptionID]=descriptionString;
			// Description Sum is descr alone when descriptionID is 0; otherwise it is descr
			// followed by " id=" and the looked-up description name.
			newrow[dataColumnDescSum]=_event.descriptionID==0L?_event.descr:
														_event.descr+" id="+descriptionString;
			newrow[dataColumnEvent]=_event._event;
			newrow[dataColumnFromProcess]=_event.fromprocess;
			newrow[dataColumnFromProcessID]=_event.fromprocessid;
			newrow[dataColumnNewEntry]=_event.newentry;
			newrow[dataColumnOldEntry]=_event.oldentry;
			newrow[dataColumnProcessSum]=BuildProcessString(_event.fromprocess,_event.fromprocessid);
			newrow[dataColumnResult]=_event.result;
			newrow[dataColumnTime]=_event.time;
			newrow[dataColumnToProcess]=_event.toprocess;
			newrow[dataColumnToProcessID]=_event.toprocessid;
			newrow[dataColumnUser]=_event.user;
			}

			collectedItems.AddItem(newrow);
		}


		bool IsGrouped()
		{
			for(int i=0;i<mon_page_array.Length;i++)
			{
				if(mon_page_array[i].IsGrouped())
				{
					return true;	
				}
			}
			return false;
		}
		
		/// <summary>
		/// Returns "NO LICENCE" unchanged. Otherwise it keeps the text after the last backslash and
		/// appends the pid, so C:\apps\tool.exe with pid 42 gives tool.exe:42. With no backslash,
		/// LastIndexOf returns -1 and the whole string is kept.
		/// </summary>
		string BuildProcessString(string process,int pid)
		{
			if (process == "NO LICENCE")
				return process;
			return process.Substring(process.LastIndexOf("\\")+1)+":"+pid.ToString();
		}
		/// <summary>
		/// Last event that was turned into a row, which HandleMessage compares against; it starts
		/// as a default Event.
		/// </summary>
		Event lastEvent;
		bool isInTick=false;
		/// <summary>
		/// The isInTick flag and the disabled timer stop a new tick from starting while this one
		/// flushes the buffer; both are restored at the end. Pages scroll to their last row only
		/// when InsertToTable reported rows and the main form's auto-scroll item is checked.
		/// </summary>
		private void timer_Tick(object sender, EventArgs e)
		{
			if(isInTick)
				return;
			isInTick=true;
			collectedItems.timer.Enabled=false;

			if(collectedItems.InsertToTable(dataTable))
			{//new element was inserted

				if(mon_page_array.Length>=1)
				{
						if(Main_Begin.main.barCheckItem_MBPM_AutoScroll.Checked)
						{
							for(int i=0;i<mon_page_array.Length;i++)
							{
								mon_page_array[i].MakeLastVisible_NoInvoke();
							}
						}
				}
			}

			isInTick=false;
			collectedItems.timer.Enabled=true;
			collectedItems.timer.Start();
		}



	}

	/// <summary>
	/// View over the collector's shared table; constructing one creates the collector if it does
	/// not exist yet.
	/// </summary>
	public class MonitorDataView:DataView
	{
		public MonitorDataView():base()
		{
			this.Table=MonitorCollector.Collector.dataTable;
		}
	}

	/// <summary>
	/// Outgoing message that StopCollecting sends, carrying only a type and no payload; nothing is
	/// read back from a reply.
	/// </summary>
	public class CloseMonitorSender:IPackable
	{
		
		#region IPackable Members

		public void PackTo(CMessage message)
		{
			message.Type=0xFF0402;
		}

		public void UnPackFrom(CMessage message)
		{
			//nothing here
		}

		public void OnError(Exception ex)
		{
			Logger.DoNothing(ex);
		}

		#endregion
	}
}
