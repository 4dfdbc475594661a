/*
 * Decodes report messages of type 0x700 into event records whose text fields are looked up in five
 * string tables sent in the same message, and runs a console request that returns lines of text.
 * GetEvents has a receive read, in order, the event count, the fixed-layout events, one shared
 * string count, then that many string indices, container masks and lengths, followed by the string
 * bodies. receive files each body into every table its mask selects. Each anevent then copies the
 * numeric fields and resolves the string fields through those tables. The console Dispatcher packs
 * a depth into a request and splits the reply text on newlines.
 */
using System;

namespace BrivaNo.Communication.Functions.Report
{
    public class ReportUnPacked
    {
        /// <summary>
        /// If the message is not type 0x700, receive leaves Events with a zero-length array, so the
        /// result is an empty array and the string tables, which stay null, are never read.
        /// </summary>
        public static anevent[] GetEvents(BrivaNo.Communication.ServerCommunication.CMessage message)
        {
            receive r = new receive();
            r.UnPackFrom(message);
            anevent[] e = new anevent[r.Events.data.Length];
            for (int i = 0; i < e.Length; i++)
            {
                // All events share the same five table objects. They are passed by ref, but
                // anevent only reads from them.
                e[i] = new anevent((events)r.Events.data[i], ref r.file, ref r.path, ref r.user, ref r.version, ref r.process);
            }
            return e;
        }

        public class events : BrivaNo.Communication.ServerCommunication.IPackable
        {
            public DateTime time;
            public long clientID;
            public int user;
            public int fromprocess;
            public int toprocess;
            public int fromprocessID;
            public int toprocessID;
            public int oldentrypath;
            public int oldentryfile;
            public int newentrypath;
            public int newentryfile;
            public int description;
            public long descriptionID;
            public int eventinfo;
            public int result;
            public int parent;

            public void PackTo(BrivaNo.Communication.ServerCommunication.CMessage message)
            { }

            public void UnPackFrom(BrivaNo.Communication.ServerCommunication.CMessage message)
            {
                // Any other message type leaves every field at its default. The reads below must
                // follow the wire order, which puts fromprocessID before toprocess and differs
                // from the declaration order.
                if (message.Type != 0x00000700)
                    return;

                // The int fields from here on are indices into receive's string tables (user,
                // process, path, file, version), not values in their own right.
                this.time = BrivaNo.Communication.ServerCommunication.Time.toDateTime(message.getDWord64());
                this.clientID = message.getDWord64();
                user = message.getDWord();
                this.fromprocess = message.getDWord();
                this.fromprocessID = message.getDWord();
                this.toprocess = message.getDWord();
                this.toprocessID = message.getDWord();
                this.oldentrypath = message.getDWord();
                this.oldentryfile = message.getDWord();
                this.newentrypath = message.getDWord();
                this.newentryfile = message.getDWord();
                this.description = message.getDWord();
                this.descriptionID = message.getDWord64();
                this.eventinfo = message.getDWord();
                this.result = message.getDWord();
                this.parent = message.getDWord();
            }

            public void OnError(Exception ex)
            {
                Logger.DoLog(ex);
            }

            public override string ToString()
            {
                // No separator is placed between pairs, so user 3 and fromprocess 5 print as
                // "user: 3from: 5to: ...".
                return "user: " + this.user.ToString() +
                    "from: " + this.fromprocess.ToString() +
                    "to: " + this.toprocess.ToString() +
                    "sp: " + this.oldentrypath.ToString() +
                    "sf: " + this.oldentryfile.ToString() +
                    "dp: " + this.newentrypath.ToString() +
                    "df: " + this.newentryfile.ToString() +
                    "des: " + this.description.ToString();
            }
        }

        /// <summary>
        /// A growable array of strings that gets larger in whole blocks of 1024 slots. Length is
        /// one past the highest index written, and unwritten slots below it stay null.
        /// </summary>
        public class stringcontainer
        {
            const int BlockSize = 1024;
            int reallength;
            string[] items;

            public stringcontainer()
            {
                items = new string[BlockSize];
                reallength = 0;
            }

            public int Length { get { return reallength; } }

            public void add(string s)
            {
                // Appends at Length and adds one block when the array is full; the 1025th item
                // grows the array from 1024 to 2048 slots.
                if (reallength + 1 > items.Length)
                {
                    string[] longitems = new string[items.Length + BlockSize];
                    items.CopyTo(longitems, 0);
                    items = longitems;
                }
                items[reallength] = s;
                reallength++;
            }

            public void add(string s, int ind)
            {
                // Grows by whole blocks until ind fits. With 1024 slots and ind 2500, the size
                // goes to 2048 and then 3072. A negative ind fails on the array access.
                if (ind >= items.Length)
                {
                    int newlength = items.Length + BlockSize;
                    while (newlength <= ind)
                        newlength += BlockSize;
                    string[] longitems = new string[newlength];
                    items.CopyTo(longitems, 0);
                    items = longitems;
                }
                items[ind] = s;
                // Length only ever increases. Writing below it overwrites in place and leaves any
                // gaps as null.
                if (ind >= reallength)
                    reallength = ind + 1;
            }

            public string this[int index]
            {
                get
                {
                    // An index at or past Length reads as an empty string, but a gap below Length
                    // returns null. String concatenation in anevent treats both alike.
                    if (index < reallength)
                        return items[index];
                    else
                        return "";
                }

                set
                {
                    // Only index == Length appends. A larger index is silently ignored, unlike
                    // add(s, ind), which grows the array to reach it.
                    if (index == reallength)
                        add(value);
                    else
                        if (index < reallength)
                            items[index] = value;
                }
            }
        }

        /// <summary>
        /// Reads an index, a container mask and then a length-prefixed string. receive does not
        /// call this; it reuses one instance as a scratch holder.
        /// </summary>
        public class stringitem : BrivaNo.Communication.ServerCommunication.IPackable
        {
            public int index;
            public int container;
            public string data;

            public void PackTo(BrivaNo.Communication.ServerCommunication.CMessage message)
            {
            }

            public void UnPackFrom(BrivaNo.Communication.ServerCommunication.CMessage message)
            {
                this.index = message.getDWord();
                this.container = message.getDWord();
                this.data = message.getString(message.getDWord());
            }

            public void OnError(Exception ex)
            {
                Logger.DoLog(ex);
            }
        }

        public class anevent
        {
            public DateTime time;
            public Int64 clientid;
            public string user;
            public string fromprocess;
            public string toprocess;
            public string oldentry;
            public string newentry;
            public string description;
            public int fromprocessID;
            public int toprocessID;
            public Int64 descriprionID;
            public int eventname;
            public int result;
            public int parent;

            /// <summary>
            /// Each string field is a table lookup keyed by the event's index. An index that was
            /// never sent gives an empty string, so a missing table entry never throws here.
            /// </summary>
            public anevent(events e, ref stringcontainer file, ref stringcontainer path, ref stringcontainer user, ref stringcontainer version, ref stringcontainer process)
            {
                this.time = e.time;
                this.clientid = e.clientID;
                this.user = user[e.user];
                this.fromprocess = process[e.fromprocess];
                this.toprocess = process[e.toprocess];
                // The path entry is joined directly to the file entry with nothing inserted
                // between them, so any separator must already be in the path string.
                this.oldentry = (path[e.oldentrypath] + file[e.oldentryfile]);
                this.newentry = (path[e.newentrypath] + file[e.newentryfile]);
                this.description = version[e.description];
                this.fromprocessID = e.fromprocessID;
                this.toprocessID = e.toprocessID;
                this.descriprionID = e.descriptionID;
                this.eventname = e.eventinfo;
                this.result = e.result;
                this.parent = e.parent;
            }

            public override string ToString()
            {
                // Always returns an empty string, whatever the field values.
                return "";
            }
        }

        /// <summary>
        /// Holds the decoded lists and the five string tables; GetEvents reads Events and the
        /// tables after UnPackFrom.
        /// </summary>
        public class receive : BrivaNo.Communication.ServerCommunication.IPackable
        {
            public BrivaNo.Communication.ServerCommunication.Message_List Events;

            public BrivaNo.Communication.ServerCommunication.Message_List StringIndices;
            public BrivaNo.Communication.ServerCommunication.Message_List StringContainers;
            public BrivaNo.Communication.ServerCommunication.Message_List StringLengths;
            public BrivaNo.Communication.ServerCommunication.Message_String[] StringStrings;
            public stringcontainer file;
            public stringcontainer path;
            public stringcontainer user;
            public stringcontainer version;
            public stringcontainer process;

            public virtual void PackTo(BrivaNo.Communication.ServerCommunication.CMessage message)
            {
            }

            public virtual void UnPackFrom(BrivaNo.Communication.ServerCommunication.CMessage message)
            {
                // Only the Events list is set on this path; the lists and tables below stay null.
                if (message.Type != 0x00000700)
                {
                    Events = new BrivaNo.Communication.ServerCommunication.Message_List();
                    Events.data = new events[0];
                    return;
                }
                Events = new BrivaNo.Communication.ServerCommunication.Message_List();
                Events.length = new BrivaNo.Communication.ServerCommunication.Message_DWord();
                // The count is read first so the array can be filled with new events objects
                // before Events.UnPackFrom reads the message, giving the list typed instances.
                Events.length.UnPackFrom(message);
                Events.data = new events[Events.length.data];
                for (int i = 0; i < Events.length.data; i++)
                    Events.data[i] = new events();
                Events.UnPackFrom(message);
                // One count covers four parallel arrays. Element i of indices, masks, lengths and
                // bodies all describe the same string.
                ServerCommunication.Message_DWord dwl = new BrivaNo.Communication.ServerCommunication.Message_DWord();
                dwl.UnPackFrom(message);
                this.StringIndices = new BrivaNo.Communication.ServerCommunication.Message_List();
                this.StringIndices.data = new BrivaNo.Communication.ServerCommunication.Message_DWord[dwl.data];
                for (int i = 0; i < dwl.data; i++)
                {
                    StringIndices.data[i] = new BrivaNo.Communication.ServerCommunication.Message_DWord();
                }
                // The same Message_DWord object becomes the length of all three lists, so all
                // three always report the same count.
                StringIndices.length = dwl;
                this.StringContainers = new BrivaNo.Communication.ServerCommunication.Message_List();
                this.StringContainers.data = new BrivaNo.Communication.ServerCommunication.Message_DWord[dwl.data];
                for (int i = 0; i < dwl.data; i++)
                {
                    StringContainers.data[i] = new BrivaNo.Communication.ServerCommunication.Message_DWord();
                }
                StringContainers.length = dwl;
                this.StringLengths = new BrivaNo.Communication.ServerCommunication.Message_List();
                this.StringLengths.data = new BrivaNo.Communication.ServerCommunication.Message_DWord[dwl.data];
                for (int i = 0; i < dwl.data; i++)
                {
                    StringLengths.data[i] = new BrivaNo.Communication.ServerCommunication.Message_DWord();
                }
                StringLengths.length = dwl;
                this.StringStrings = new BrivaNo.Communication.ServerCommunication.Message_String[dwl.data];
                // Order matters here: all indices, then all masks, then all lengths, and only then
                // the bodies. Each body needs its length from StringLengths.
                StringIndices.UnPackFrom(message);
                StringContainers.UnPackFrom(message);
                StringLengths.UnPackFrom(message);

                for (int i = 0; i < dwl.data; i++)
                {
                    this.StringStrings[i] = new BrivaNo.Communication.ServerCommunication.Message_String();
                    // Each body's length comes from the matching StringLengths entry, so a wrong
                    // length shifts every later read.
                    StringStrings[i].length = (ServerCommunication.Message_DWord)StringLengths.data[i];
                    StringStrings[i].UnPackFrom(message);
                }

                file = new stringcontainer();
                path = new stringcontainer();
                user = new stringcontainer();
                version = new stringcontainer();
                process = new stringcontainer();

                // si is reused for every string, so only its current values matter inside each
                // loop pass.
                ReportUnPacked.stringitem si = new stringitem();
                for (int i = 0; i < dwl.data; i++)
                {
                    si.container = ((BrivaNo.Communication.ServerCommunication.Message_DWord)StringContainers.data[i]).data;
                    si.index = ((BrivaNo.Communication.ServerCommunication.Message_DWord)StringIndices.data[i]).data;
                    si.data = StringStrings[i].data;

                    // The mask is a set of bit flags: 1 version, 2 user, 4 path, 8 file, 0x10
                    // process. One string can go into several tables; mask 0x0C stores it in both
                    // path and file at the same index. A later entry with the same index and table
                    // replaces an earlier one.
                    if ((si.container & 1) != 0)
                        this.version.add(si.data, si.index);
                    if ((si.container & 2) != 0)
                        this.user.add(si.data, si.index);
                    if ((si.container & 4) != 0)
                        this.path.add(si.data, si.index);
                    if ((si.container & 8) != 0)
                        this.file.add(si.data, si.index);
                    if ((si.container & 0x10) != 0)
                        this.process.add(si.data, si.index);
                }
            }

            public void OnError(Exception ex)
            {
                Logger.DoLog(ex);
            }
        }

    }
}

namespace BrivaNo.Communication.Functions.ServerConsole
{
    public class Dispatcher
    {
        /// <summary>
        /// d packs the request and unpacks the reply. tail starts as an empty array, so if no
        /// matching reply is unpacked the caller gets zero lines rather than null.
        /// </summary>
        public static string[] GetTailOfSystemLog(int i)
        {
            DataTailOfSystemLog d = new DataTailOfSystemLog(i);
            BrivaNo.Communication.ServerCommunication.Dispatcher.Communicate(d, d, 0);
            return d.tail;
        }

        class DataTailOfSystemLog : BrivaNo.Communication.ServerCommunication.IPackable
        {
            public string[] tail;
            int depth;

            public DataTailOfSystemLog(int i)
            {
                depth = i;
                tail = new string[0];
            }

            public void PackTo(BrivaNo.Communication.ServerCommunication.CMessage message)
            {
                // The depth is sent as a 64-bit value under request type 0x00ff0410.
                message.Type = 0x00ff0410;
                message.addDWord64((long)depth);
            }

            public void UnPackFrom(BrivaNo.Communication.ServerCommunication.CMessage message)
            {
                // The reply is only read when it carries the same type as the request; otherwise
                // tail keeps its earlier value.
                if (message.Type == 0x00ff0410)
                {
                    // The length comes as a 64-bit value narrowed to int. One leading newline is
                    // dropped so the first element is not empty. A trailing newline still gives a
                    // last empty element, so "\na\nb\n" becomes "a", "b" and "".
                    string s = message.getString((int)message.getDWord64());
                    if (s.StartsWith("\n"))
                        s = s.Substring(1);
                    tail = s.Split('\n');
                }
            }

            public void OnError(Exception ex)
            {
                Logger.DoLog(ex);
            }
        }
    }
}
