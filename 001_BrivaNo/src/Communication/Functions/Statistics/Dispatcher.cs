/*
 * Defines client-side containers that read statistics and archive summaries from server messages.
 * `StatisticStruct` is filled by two separate replies, with types 0xFFFF9000 and 0xFFFF9001, that
 * `getFromServer` requests into the same instance. `ArchiveStruct` acts as both the request and
 * the reply handler: `PackTo` writes the id into the outgoing message, and `UnPackFrom` reads the
 * answer of the same type. Every reader consumes fields in a fixed order, so that order must match
 * the message layout exactly.
 */
using System;
using BrivaNo.Communication.ServerCommunication;

namespace BrivaNo.Communication.Functions.Statistics
{
    public class Dispatcher
    {

        public enum Events
        {
              Create = 0
            , Read = 1
            , Modify = 2
            , Copy = 3
            , Move = 4
            , Delete = 5
            , Exec = 6
            , ProcessEnd = 7
            , CopyPaste = 8
            , Print = 9
            , StorageConnect = 10
            , StorageRemove = 11
            , System = 12
            , Num = 13
        }
        /// <summary>
        /// Indexed by the numeric value of `Events`, so `EventTypes[(int)Events.Exec]` is 256 and
        /// `EventTypes[(int)Events.Copy]` is 4; the order of entries must follow the enum.
        /// </summary>
        public static int[] EventTypes = new int[]{1,32,16,4,8,2,256,2048,512,128,4096,8192,64,int.MinValue};

        public class StatisticStruct : IPackable
        {

            public string[] mostWantedFiles;
            public DateTime lastBlockedEvent;
            public DateTime lastLogEvent;
            public string lastDevice;
            public int[] allSuccessEvents;
            public int[] allBlockedEvents;
            public int[] daySuccessEvents;
            public int[] dayBlockedEvents;
            public int[] hourSuccessEvents;
            public int[] hourBlockedEvents;

            /// <summary>
            /// Arrays start empty rather than null, so callers can read `Length` before any reply
            /// arrives; `lastDevice` is left null.
            /// </summary>
            public StatisticStruct()
            {
                allSuccessEvents = new int[0];
                allBlockedEvents = new int[0];
                daySuccessEvents = new int[0];
                dayBlockedEvents = new int[0];
                hourSuccessEvents = new int[0];
                hourBlockedEvents = new int[0];
                mostWantedFiles = new string[0];
            }

            public void PackTo(CMessage message)
            {
                throw new UnauthorizedAccessException("Statisticstruct unpack");
            }
            /// <summary>
            /// Reads a count, then that many values; a count of 0 yields an empty array. The `ref`
            /// parameter lets the field itself be replaced.
            /// </summary>
            private void LoadIntArray(CMessage message, ref int[] items)
            {
                items = new int[message.getDWord()];
                for (int i = 0; i < items.Length; i++)
                {
                    items[i] = message.getDWord();
                }
            }

            /// <summary>
            /// Each message type fills only its own fields and leaves the others untouched, so both
            /// replies can be merged into one object in either order. Any other type changes
            /// nothing.
            /// </summary>
            public void UnPackFrom(CMessage message)
            {
                if (message.Type == 0xFFFF9000u)
                {
                    lastBlockedEvent = Time.toDateTime(message.getDWord64());
                    lastLogEvent = Time.toDateTime(message.getDWord64());
                    lastDevice = message.getString(message.getDWord());

                    // These six arrays are read back to back, so their order must match the
                    // sender's.
                    LoadIntArray(message, ref allSuccessEvents);
                    LoadIntArray(message, ref allBlockedEvents);
                    LoadIntArray(message, ref daySuccessEvents);
                    LoadIntArray(message, ref dayBlockedEvents);
                    LoadIntArray(message, ref hourSuccessEvents);
                    LoadIntArray(message, ref hourBlockedEvents);
                }
                else if (message.Type == 0xFFFF9001u)
                {
                    // Each file name is preceded by its own length value.
                    mostWantedFiles = new string[message.getDWord()];
                    for (int i = 0; i < mostWantedFiles.Length; i++)
                    {
                        mostWantedFiles[i] = message.getString(message.getDWord());
                    }
                }
            }

            public void OnError(Exception ex)
            {
                Logger.DoLog(ex);
            }
        }

        /// <summary>
        /// Both requests target the same instance, one per message type handled by `UnPackFrom`.
        /// </summary>
        public static void getFromServer( long id, StatisticStruct statstruct)
        {
            Blockers.CQuarantineDispatcher.GetMessage(id, 0xFFFF9000u, statstruct);
            Blockers.CQuarantineDispatcher.GetMessage(id, 0xFFFF9001u, statstruct);
        }


        public class ArchiveStruct : IPackable
        {

            long id;

            public string FullName;
            public string Name;
            public DateTime FromTime;
            public DateTime ToTime;
            public int Success;
            public int ElementNum;

            /// <summary>
            /// `UnPackFrom` runs on the array element in place; because `HostInfo` is a struct,
            /// calling it on a copy would lose the values.
            /// </summary>
            public struct HostInfo
            {
                public long id;
                public int elements;

                public void UnPackFrom(CMessage message)
                {
                    id = message.getDWord64();
                    elements = message.getDWord();
                }
            }

            public HostInfo[] hostInfos;



            public ArchiveStruct(long id)
            {
                this.id = id;
            }

            /// <summary>
            /// Clears the message first so no earlier content is sent along with the id.
            /// </summary>
            public void PackTo(CMessage message)
            {
                message.clean();
                message.Type = 0xFFFF0E03u;
                message.addDWord64(id);
            }

            /// <summary>
            /// Replies of any other type leave every field at its default.
            /// </summary>
            public void UnPackFrom(CMessage message)
            {
                if (message.Type == 0xFFFF0E03u)
                {
                    FromTime = Time.toDateTime(message.getDWord64());
                    ToTime = Time.toDateTime(message.getDWord64());
                    Success = message.getDWord();
                    ElementNum = message.getDWord();
                    hostInfos = new HostInfo[message.getDWord()];
                    for (int i = 0; i < hostInfos.Length; i++)
                    {
                        hostInfos[i] = new HostInfo();
                        hostInfos[i].UnPackFrom(message);
                    }
                    Name = message.getString(message.getDWord());
                    FullName = message.getString(message.getDWord());
                }
            }

            public void OnError(Exception ex)
            {
                Logger.DoLog(ex);
            }
        }

        /// <summary>
        /// The same object is passed as both the outgoing packer and the reply reader, so its
        /// fields are filled only after `Communicate` has processed the reply.
        /// </summary>
        public static ArchiveStruct GetArchiveStatistics(long id)
        {
            ArchiveStruct stat = new ArchiveStruct(id);
            ServerCommunication.Dispatcher.Communicate(stat, stat, false);
            return stat;
        }


    }
}
