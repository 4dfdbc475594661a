/*
 * Each name passed to the overridden OnPrinterFound is appended to a mutex-guarded array. A
 * printer target is created for the name when the printers table has no row with that name. Create
 * makes one shared instance and starts StartPrinterInit on its own thread, and Printers returns a
 * copy of the names gathered so far.
 */
using System;
using System.Drawing.Printing;
using BrivaNo.Communication.Functions.Blockers;
using BrivaNo.Communication.DataBase;
using System.Data;

namespace BrivaNo.Communication.Printing
{
	public class PrintEnum:NetEnumerate.NetEnumerateControl
	{
		private static PrintEnum enumerator;
		private System.Threading.Mutex mutex;
		private string[] printers;
		private System.Threading.Thread thread;

		public static string[] Printers
		{
			get
			{
				// Before Create has run there is no instance, so an empty array is returned.
				if(enumerator == null) return new string[0];

				enumerator.mutex.WaitOne();
				string[] res = new string[enumerator.printers.Length];
				enumerator.printers.CopyTo(res,0);
				enumerator.mutex.ReleaseMutex();
				return res;
			}
		}

		/// <summary>
		/// Returns false only when the passed thread is the enumeration thread itself; with no
		/// instance or no thread it returns true.
		/// </summary>
		public static bool CheckThread(System.Threading.Thread thread)
		{
			if(enumerator == null) return true;
			if(enumerator.thread == null) return true;
			if(enumerator.thread != thread) return true;
			return false;
		}

		private PrintEnum ()
		{
			this.printers = new string[0];
			this.mutex = new System.Threading.Mutex();
		}


		public static void Create()
		{
			if(enumerator == null)
			{
				enumerator = new PrintEnum();
				enumerator.thread = new System.Threading.Thread(new System.Threading.ThreadStart(enumerator.StartPrinterInit));
				enumerator.thread.Start();
			}
		}

		public static void Destroy()
		{
			if(enumerator != null)
				if(enumerator.thread.IsAlive)
					enumerator.thread.Abort();
		}
		
		protected override void OnPrinterFound( string str )
		{
			mutex.WaitOne();
			string[] res = new string[printers.Length+1];
			this.printers.CopyTo(res,0);
			res[this.printers.Length] = str;
			this.printers = res;
			mutex.ReleaseMutex();

			// Single quotes are doubled so that a name containing a quote still forms a valid
			// DataTable.Select string literal.
			string filterValue = str == null ? str : str.Replace("'", "''");
			DataRow[] rows = MainDatabase.MainData.dataTablePrinters.Select(MainDatabase.MainData.dataColumnPrinterName.ColumnName + "='" + filterValue+"'");
			if(rows.Length == 0)
			{
				CPrinterDispatcher.CPrinterInfo tmp = new CPrinterDispatcher.CPrinterInfo();
				tmp.name = str;
				tmp.description = "";
				Dispatcher.printerDispatcher.CreatePrinterTarget(tmp);
			}
		}
	}
}
