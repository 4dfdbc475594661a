/*
 * Recreates rule groups, filters, log filters, printer rules, special-device rules and quarantines
 * from an Export dataset through the server dispatchers, in that fixed order. Each created item's
 * server-assigned ID is recorded in the ids table against its ID from the export, and findNewID
 * looks these up so later rows can attach under an already-created parent via ruleDispatcher.
 * Because groups are processed first, items in every later table can find their groups; a parent
 * that only appears further on in the same table is not yet mapped, and that link is skipped. The
 * table lives on the instance and is never cleared, so a second Import on the same handler reuses
 * earlier mappings instead of creating items again.
 */
using System;

using BrivaNo.Communication.Functions.Blockers;

namespace BrivaNo.Communication.Export
{
	public class ImportHandler
	{
		/// <summary>
		/// One mapping entry: oldid is the key findNewID searches and newid the server-assigned ID
		/// it returns; id is stored alongside but never read here.
		/// </summary>
		struct IDSaver
		{
			public long oldid;
			public long id;
			public long newid;
		}
		/// <summary>
		/// Starts empty; AddID grows it by one entry per created item.
		/// </summary>
		IDSaver[] ids;
		public ImportHandler()
		{
			ids=new IDSaver[0];
		}
		/// <summary>
		/// Builds an array one longer, copies the existing entries from index 1 on and puts the new
		/// entry at index 0, so the latest mapping comes first and wins in findNewID if an oldid is
		/// added twice; each call copies the whole table, so n imports cost O(n²).
		/// </summary>
		private void AddID(long oldid,long id,long newid)
		{
			IDSaver tmp=new IDSaver();
			tmp.id=id;
			tmp.oldid=oldid;
			tmp.newid=newid;
			IDSaver[] tmparr=new IDSaver[ids.Length+1];
			ids.CopyTo(tmparr,1);
			tmparr[0]=tmp;
			ids=tmparr;
		}
		/// <summary>
		/// Linear search from the newest entry; returns 0 when oldid is unknown, which callers read
		/// as "not created yet" or "no parent", so 0 can never stand for a real new ID.
		/// </summary>
		private long findNewID(long oldid)
		{
			for(int i=0;i<ids.Length;i++)
				if(ids[i].oldid==oldid) return ids[i].newid;
			return 0;
		}
		public void Import(Export export)
		{
			foreach(Export.rulegroupRow row in export.rulegroup)
			{
				// A null description is replaced with an empty string before it is sent.
				if(row.description==null) row.description="";
				// A group that is already mapped is skipped entirely, parent link included.
				if(findNewID(row.id)!=0) continue;
				long newid=Dispatcher.ruleDispatcher.AddBlocker(row.name);
				Dispatcher.specialDeviceDispatcher.SetBlockerDescription(newid,row.description);
				if(newid!=0)
				{
					// Groups are keyed by their own id, while the other tables are keyed by oldid.
					AddID(row.id,row.id,newid);
					// A parent of -1 marks a top-level group.
					if(row.parent!=-1)
					{
						long par=findNewID(row.parent);
						if(par!=0) Dispatcher.ruleDispatcher.SetParent(par,newid);
					}
				}
			}
			foreach(Export.filterRow row in export.filter)
			{
				// A filter that is already mapped skips creation but still gets its parent link
				// below.
				long newid=findNewID(row.oldid);
				if(newid==0)
				{
					newid=Dispatcher.filterDispatcher.AddBlocker(row.name);
					// When creation returns 0, the row is dropped and gets no mapping.
					if(newid==0) continue;
					CFilterDispatcher.FilterInfo fi=new CFilterDispatcher.FilterInfo();
					fi.name=row.name;
					fi.TimeValid=row.timevalid;
					fi.StartTime=row.starttime;
					fi.EndTime=row.endtime;
					fi.Security=row.attributes;
					fi.desctiprion=row.description;
					// Users, processes and paths come from this filter's child rows and are copied
					// into string arrays in the same order.
					Export.filterusersRow[] users=row.GetfilterusersRows();
					fi.Users=new string[users.Length];
					for(int i=0;i<users.Length;i++)
						fi.Users[i]=users[i].name;
					Export.filterprocessesRow[] processes=row.GetfilterprocessesRows();
					fi.Processes=new string[processes.Length];
					for(int i=0;i<processes.Length;i++)
						fi.Processes[i]=processes[i].name;
					Export.filterpathsRow[] paths=row.GetfilterpathsRows();
					fi.Path=new string[paths.Length];
					for(int i=0;i<paths.Length;i++)
						fi.Path[i]=paths[i].name;
					Dispatcher.filterDispatcher.SetFilterInfo(newid,fi);
					AddID(row.oldid,row.id,newid);
				}
				if(newid!=0)
					if(row.parent!=-1)
					{
						// Attaches the item under its imported parent; if the parent is unmapped,
						// the item stays unattached.
						long parid=findNewID(row.parent);
						if(parid!=0)
							Dispatcher.ruleDispatcher.AddBlocker(parid,newid);
					}
			}
			foreach(Export.logfilterRow row in export.logfilter)
			{
				long newid=findNewID(row.oldid);
				if(newid==0)
				{
					newid=Dispatcher.logfilterDispatcher.AddBlocker(row.name);
					if(newid==0) continue;
					AddID(row.oldid,row.id,newid);
					CFilterDispatcher.FilterInfo fi=new CFilterDispatcher.FilterInfo();
					fi.name=row.name;
					fi.TimeValid=row.timevalid;
					fi.StartTime=row.starttime;
					fi.EndTime=row.endtime;
					fi.Security=row.attributes;
					fi.desctiprion=row.description;
					Export.logfilterprocessesRow[] processes=row.GetlogfilterprocessesRows();
					fi.Processes=new string[processes.Length];
					// A leading "+" is removed from each name, so "+abc" becomes "abc" and "abc"
					// stays as it is; paths below get the same treatment.
					for(int i=0;i<processes.Length;i++)
						if(processes[i].name.StartsWith("+")) fi.Processes[i]=processes[i].name.Substring(1);
						else fi.Processes[i]=processes[i].name;
					Export.logfilterpathsRow[] paths=row.GetlogfilterpathsRows();
					fi.Path=new string[paths.Length];
					for(int i=0;i<paths.Length;i++)
						if(paths[i].name.StartsWith("+")) fi.Path[i]=paths[i].name.Substring(1);
						else fi.Path[i]=paths[i].name;
					// Log filters carry no users, so an empty array is sent.
					fi.Users=new string[0];
					Dispatcher.logfilterDispatcher.SetFilterInfo(newid,fi);
				}
				if(newid!=0)
					if(row.parent!=-1)
					{
						long parid=findNewID(row.parent);
						if(parid!=0)
							Dispatcher.ruleDispatcher.AddBlocker(parid,newid);
					}
			}
			foreach(Export.printerRow row in export.printer)
			{
				long newid=findNewID(row.oldid);
				if(newid==0)
				{
					newid=Dispatcher.printerDispatcher.AddBlocker(row.name);
					if(newid!=0)
					{
						AddID(row.oldid,row.id,newid);
						Dispatcher.printerDispatcher.SetFilterNegate(newid,row.negated);
						Dispatcher.printerDispatcher.SetBlockerDescription(newid,row.description);
						Export.printeritemRow[] itemrows=row.GetprinteritemRows();
						long[] itemIDs=new long[itemrows.Length];
						for(int i=0;i<itemrows.Length;i++)
						{
							// Printers are looked up by name and reused when found. Otherwise one
							// is created and its id is read back from pi after
							// CreatePrinterTarget; whatever that holds, 0 included, goes into
							// itemIDs.
							long itemid=DataBase.MainDatabase.GetPrinterIDByName(itemrows[i].name);
							if(itemid==0)
							{
								CPrinterDispatcher.CPrinterInfo pi=new CPrinterDispatcher.CPrinterInfo();
								pi.id=0;
								pi.name=itemrows[i].name;
								pi.description=itemrows[i].description;
								Dispatcher.printerDispatcher.CreatePrinterTarget(pi);
								itemid=pi.id;
							}
							itemIDs[i]=itemid;
						}
						// All printer targets are attached in a single call after the loop.
						Dispatcher.printerDispatcher.AddTargetToFilter(itemIDs,newid);
					}
				}
				if(newid!=0)
					if(row.parent!=-1)
					{
						long parid=findNewID(row.parent);
						if(parid!=0)
							Dispatcher.ruleDispatcher.AddBlocker(parid,newid);
					}
			}
			foreach(Export.specialdevicesRow row in export.specialdevices)
			{
				long newid=findNewID(row.oldid);
				if(newid==0)
				{
					newid=Dispatcher.specialDeviceDispatcher.AddBlocker(row.name);
					if(newid!=0)
					{
						AddID(row.oldid,row.id,newid);
						Dispatcher.specialDeviceDispatcher.SetBlockerDescription(newid,row.description);
						// The device is reused by name or created from the row's device fields;
						// the rule is set only when a non-zero device id results.
						long devid=DataBase.MainDatabase.GetDeviceByName(row.device);
						if(devid==0)
						{
							CSpecialDeviceDispatcher.SpecialDeviceInfo spdi=new CSpecialDeviceDispatcher.SpecialDeviceInfo();
							spdi.id=0;
							spdi.name=row.device;
							spdi.description=row.devicedescription;
							spdi.capability=row.deviceCapability;
							Dispatcher.specialDeviceDispatcher.CreateSpecialDevice(spdi);
							devid=spdi.id;
						}
						if(devid!=0)
						{
							Dispatcher.specialDeviceDispatcher.SetFilterSpecialDeviceRule(newid,devid,row.newdeviceAction);
						}
					}
				}
				if(newid!=0)
					if(row.parent!=-1)
					{
						long parid=findNewID(row.parent);
						if(parid!=0)
							Dispatcher.ruleDispatcher.AddBlocker(parid,newid);
					}
			}
			foreach(Export.quarantineRow row in export.quarantine)
			{
				long newid=findNewID(row.oldid);
				if(newid==0)
				{
					newid=Dispatcher.quarantineDispatcher.AddBlocker(row.name);
					if(newid!=0)
					{
						AddID(row.oldid,row.id,newid);
						Dispatcher.quarantineDispatcher.SetBlockerDescription(newid,row.description);
						CQuarantineDispatcher.QuarantineFlags qflags=new CQuarantineDispatcher.QuarantineFlags();
						// The raw integer columns are cast straight to the quarantine enums, so
						// the stored values must match those enums.
						qflags.exceptions=(CQuarantineDispatcher.EventControl)row.exceptions;
						qflags.copyPaste=(CQuarantineDispatcher.CopyPasteFlags)row.copypaste;
						qflags.dragDrop=(CQuarantineDispatcher.CopyPasteFlags)row.dragdrop;
						qflags.printer=(CQuarantineDispatcher.PrinterFlags)row.printer;
						qflags.remoteAccess=(CQuarantineDispatcher.RemoteAccessMode)row.remoteaccess;
						Dispatcher.quarantineDispatcher.Set_QuarantineFlags(newid,qflags);
						Dispatcher.quarantineDispatcher.Set_QuarantinePath(newid,row.path);
						Export.allowprocessRow[] aprows=row.GetallowprocessRows();
						for(int i=0;i<aprows.Length;i++)
							Dispatcher.quarantineDispatcher.AddAllowedProcessToQuarantine(newid,aprows[i].name);
						Export.allowuserRow[] aurows=row.GetallowuserRows();
						for(int i=0;i<aurows.Length;i++)
							Dispatcher.quarantineDispatcher.AddAllowedUserToQuarantine(newid,aurows[i].name);
						Export.exceptionpathRow[] eprows=row.GetexceptionpathRows();
						for(int i=0;i<eprows.Length;i++)
							Dispatcher.quarantineDispatcher.AddExceptionPathToQuarantine(newid,eprows[i].name);
						Export.exceptionuserRow[] eurows=row.GetexceptionuserRows();
						for(int i=0;i<eurows.Length;i++)
							Dispatcher.quarantineDispatcher.AddAllowedUserToQuarantine(newid,eurows[i].name);
						Export.exceptionprocessRow[] eaprows=row.GetexceptionprocessRows();
						for(int i=0;i<eaprows.Length;i++)
							Dispatcher.quarantineDispatcher.AddAllowedProcessToQuarantine(newid,eaprows[i].name);
						Export.exceptionprinterRow[] eprows2=row.GetexceptionprinterRows();
						for(int i=0;i<eprows2.Length;i++)
						{
							// Exception printers are matched by name, as for printer rules. A new
							// one gets its name as its description too, and it is added only if a
							// non-zero id comes back.
							long expr=DataBase.MainDatabase.GetPrinterIDByName(eprows2[i].name);
							if(expr==0)
							{
								CPrinterDispatcher.CPrinterInfo pinfo=new CPrinterDispatcher.CPrinterInfo();
								pinfo.description=pinfo.name=eprows2[i].name;
								Dispatcher.printerDispatcher.CreatePrinterTarget(pinfo);
								expr=pinfo.id;
							}
							if(expr!=0)
								Dispatcher.quarantineDispatcher.AddExceptionPrinterToQuarantine(newid,expr);
						}
					}
				}
				if(newid!=0)
					if(row.parent!=-1)
					{
						long parid=findNewID(row.parent);
						if(parid!=0)
							Dispatcher.ruleDispatcher.AddBlocker(parid,newid);
					}
			}
		}
	}
}
