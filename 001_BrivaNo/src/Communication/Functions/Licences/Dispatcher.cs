/*
 * Wraps the licence requests and replies exchanged with the server. Each nested IPackable class
 * writes a message type and its arguments in PackTo, and reads the reply in UnPackFrom. The static
 * methods build a wrapper and hand it to ServerCommunication.Dispatcher.Communicate, as both
 * request and reply or with a separate reply object, or to CQuarantineDispatcher.ResultMessage for
 * a bool result. Wrappers used in only one direction throw UnauthorizedAccessException from the
 * other, and errors reported to OnError go to Logger. The read and write order of the fields is
 * the message layout, so it has to match the peer exactly.
 */
using System;
using System.Net.Sockets;
using BrivaNo.Communication.ServerCommunication;
using static BrivaNo.Communication.ServerCommunication.MessageTypes;
using BrivaNo.Communication.Functions.Blockers;
namespace BrivaNo.Communication.Functions.Licences
{
    public class Dispatcher
    {
        /// <summary>
        /// Product class decoded from a ProductInfo reply. ProductInfo starts at INVALID until a
        /// matching reply overwrites it.
        /// </summary>
        public enum productTypes
        {
            TRIAL = 0,
            ONE = 1,
            LOW = 2,
            GUARDED = 3,
            ELEVATED = 4,
            HIGH = 5,
            SEVERE = 6,
            BETA = 7,
            INVALID = 8
            
        }
        /// <summary>
        /// Asks for the list of denied command numbers. PackTo sends only the message type.
        /// </summary>
        public class LicenseDeniedCommands : IPackable
        {
            public int[] items;

            public LicenseDeniedCommands()
            {
                // Starts empty so callers get an empty array, not null, if no reply is unpacked.
                items = new int[0];
            }
            public void PackTo(CMessage message)
            {
                message.Type = (uint)MessageType.AGENT_LICENCECOMMANDS;
            }

            public void UnPackFrom(CMessage message)
            {
                // The reply is a DWord count followed by that many DWords. A reply of any other
                // type leaves items as it was.
                if (message.Type == (uint)MessageType.AGENT_LICENCECOMMANDS)
                {
                    items = new int[message.getDWord()];
                    for (int a = 0; a < items.Length; a++)
                    {
                        items[a] = message.getDWord();
                    }
                }
            }

            public void OnError(Exception ex)
            {
                Logger.DoLog(ex);
            }
        }
        public static long[] GetLicenceList()
        {
            // Delegates to CRuleGroupDispatcher.GetIDList with the CRYPTOKEY_GETLIST message type.
            return CRuleGroupDispatcher.GetIDList((uint)MessageType.CRYPTOKEY_GETLIST);
        }
        public static int[] GetLicenseDeniedCommand()
        {
            LicenseDeniedCommands item = new LicenseDeniedCommands();
            // One object serves as both request and reply holder, so the result is read straight
            // back from item.items.
            ServerCommunication.Dispatcher.Communicate(item, item, 0);
            return item.items;
        }
        public static long GetHostLicence(long hostID)
        {
            // The request carries hostID under LICENCE_GETHOSTLICENCE, and the single 64-bit reply
            // lands in message.data.
            CQuarantineDispatcher.Data_IDPacker packer = new CQuarantineDispatcher.Data_IDPacker(hostID, (uint)MessageType.LICENCE_GETHOSTLICENCE);
            Message_DWord64 message = new Message_DWord64(0);
            
            ServerCommunication.Dispatcher.Communicate(packer, message, 0);

            return message.data;
        }


        /// <summary>
        /// Reply-only holder for one licence's details. Packing it throws.
        /// </summary>
        public class AgentLicenceInfo : IPackable
        {
            public long hostID;
            public ClientTypes clientType;
            public LicenceTypes licenceType;
            public LicenceExpirationTypes expirationType;
            public DateTime timeData1;
            public DateTime timeData2;

            public void PackTo(CMessage message)
            {
                throw new UnauthorizedAccessException("AgentLicenceInfo pack error");
            }

            /// <summary>
            /// Reads six 64-bit values in order: client type, host ID, licence type, expiration
            /// type, start time, then either the end time or a day count.
            /// </summary>
            public void UnPackFrom(CMessage message)
            {
                clientType = (ClientTypes)(int)message.getDWord64();
                hostID = message.getDWord64();
                licenceType = (LicenceTypes)(int)message.getDWord64();
                expirationType = (LicenceExpirationTypes)(int)message.getDWord64();
                timeData1 = Time.toDateTime(message.getDWord64());
                // For Duration licences the sixth value is a day count, not a time. A start S with
                // a count of 30 gives an end of S plus 30 days.
                if (expirationType == LicenceExpirationTypes.Duration)
                {
                    timeData2 = timeData1.AddDays((double)message.getDWord64());
                }
                else
                {
                    timeData2 = Time.toDateTime(message.getDWord64());
                }
            }

            public void OnError(Exception ex)
            {
                Logger.DoLog(ex);
            }
        }

        public static AgentLicenceInfo GetLicenceInfo(long licID)
        {
            // Sends the licence ID under LICENCE_GETBLOCKHOSTINFO and fills retval from the reply.
            CQuarantineDispatcher.Data_IDPacker packer = new CQuarantineDispatcher.Data_IDPacker(licID, (uint)MessageType.LICENCE_GETBLOCKHOSTINFO);
            AgentLicenceInfo retval = new AgentLicenceInfo();
            
            ServerCommunication.Dispatcher.Communicate(packer, retval, 0);

            return retval;
        }

 

        public class OwnerInfo : IPackable
        {
            public string company;
            public string address;
            public string contact;
            public string phone;
            public string fax;
            public string email;

            public void PackTo(CMessage message)
            {
                throw new UnauthorizedAccessException("OwnerInfo pack error");
            }

            /// <summary>
            /// Six strings in fixed order, each read as a DWord length followed by that many units
            /// through getString.
            /// </summary>
            public void UnPackFrom(CMessage message)
            {
                company = message.getString(message.getDWord());
                address = message.getString(message.getDWord());
                contact = message.getString(message.getDWord());
                phone = message.getString(message.getDWord());
                fax = message.getString(message.getDWord());
                email = message.getString(message.getDWord());
            }

            public void OnError(Exception ex)
            {
                Logger.DoLog(ex);
            }
        }
        /// <summary>
        /// Request that carries only a message type and no body. Unpacking throws.
        /// </summary>
        public class TypePacker : IPackable
        {
            private uint type;

            public TypePacker(uint type)
            {
                this.type = type;
            }

            public void PackTo(CMessage message)
            {
                message.Type = type;
            }

            public void UnPackFrom(CMessage message)
            {
                throw new UnauthorizedAccessException("TypePacker unpacker called");
            }

            public void OnError(Exception ex)
            {
                Logger.DoLog(ex);
            }
        }
        /// <summary>
        /// Request with two 64-bit IDs, written in constructor order after the type.
        /// </summary>
        public class DoubleIDPacker : IPackable
        {
            private long id1;
            private long id2;
            private uint type;

            public DoubleIDPacker(long id1, long id2, uint type)
            {
                this.id1 = id1;
                this.id2 = id2;
                this.type = type;
            }

            public void PackTo(CMessage message)
            {
                message.Type = type;
                message.addDWord64(id1);
                message.addDWord64(id2);
            }

            public void UnPackFrom(CMessage message)
            {
                throw new UnauthorizedAccessException("DoubleID Unpacker called");
            }

            public void OnError(Exception ex)
            {
                Logger.DoLog(ex);
            }
        }


        public static OwnerInfo GetOwnerInfo()
        {
            TypePacker packer = new TypePacker((uint)MessageType.LICENCE_GETOWNERINFO);
            OwnerInfo info = new OwnerInfo();

            ServerCommunication.Dispatcher.Communicate(packer, info, 0);

            return info;
        }

        public static bool TransferLicence(long oldID, long newID)
        {
            DoubleIDPacker packer = new DoubleIDPacker(oldID, newID, (uint)MessageType.LICENCE_TRANSFERLICENCE);
            // oldID is written before newID. The bool comes from
            // CQuarantineDispatcher.ResultMessage.
            return CQuarantineDispatcher.ResultMessage(packer);
        }


        /// <summary>
        /// Holds the licence counts returned by LICENCE_GETLICENCEITEMS. The same object sends the
        /// type and parses the reply.
        /// </summary>
        public class LicenceAvailable : IPackable
        {
            public types[] licences;

            public LicenceAvailable()
            {
                licences = new types[0];
            }

            public void PackTo(CMessage message)
            {
                message.Type = (uint)MessageType.LICENCE_GETLICENCEITEMS;
            }

            public void UnPackFrom(CMessage message)
            {
                // The reply always holds exactly three pairs, and each pair is read as a total
                // followed by a used count.
                licences = new types[3];
                for (int a = 0; a < licences.Length; a++)
                {
                    licences[a] = new types(message.getDWord64(), message.getDWord64());
                }
            }

            public void OnError(Exception ex)
            {
                Logger.DoLog(ex);
            }

            public class types
            {
                public int available;
                public int used;
                public int renew;

                public types(long avail, long used)
                {
                    // The stored figure is the remainder. A total of 10 with 4 used gives
                    // available 6 and used 4, and renew always starts at 0 here.
                    available = (int)(avail - used);
                    this.used = (int)used;
                    renew = 0;
                }
            }
        }

        public static LicenceAvailable getLicencesAvailable()
        {
            LicenceAvailable item = new LicenceAvailable();
            ServerCommunication.Dispatcher.Communicate(item, item, 0);

            return item;
        }

        
 

        /// <summary>
        /// Activation request built from a LookInfo, usually one taken from
        /// AvailableItemLookUpEdit.GetInfoByID.
        /// </summary>
        private class Data_ActivateHost : IPackable
        {
            private long hostid;
            public int retval;
            private AvailableItemLookUpEdit.LookInfo info;

            public Data_ActivateHost(long hostId, AvailableItemLookUpEdit.LookInfo info)
            {
                hostid = hostId;
                this.info = info;
                retval = 0;
            }

            public void PackTo(CMessage message)
            {
                message.addDWord64(hostid);
                message.addDWord64(info.clientType);
                message.addDWord64(info.licenceType);
                message.addDWord64(info.expirationType);
                // Duration licences send the start time plus a whole-day span. (end - start).Days
                // truncates, so a span of 30.5 days is sent as 30.
                if (info.expirationType == (int)LicenceExpirationTypes.Duration)
                {
                    message.addDWord64(Time.toInt64(info.start));
                    message.addDWord64((info.end - info.start).Days);
                }
                else
                {
                    message.addDWord64(Time.toInt64(info.start));
                    message.addDWord64(Time.toInt64(info.end));
                }

                // The type is set after the body is written, and the reply is a single DWord.
                message.Type = (uint)MessageType.LICENCE_ACTIVATEHOST;
            }

            public void UnPackFrom(CMessage message)
            {
                retval = message.getDWord();
            }

            public void OnError(Exception ex)
            {
                Logger.DoLog(ex);
            }
        }

        public static bool ActivateHost(long hostId, AvailableItemLookUpEdit.LookInfo info)
        {
            Data_ActivateHost item = new Data_ActivateHost(hostId, info);
            return CQuarantineDispatcher.ResultMessage(item);
        }
    

        private class Data_MergeLicence : IPackable
        {
            private string filename;
            private byte[] challage;
            private byte[] reposnse;

            public Data_MergeLicence(string filename, byte [] challage, byte[] response)
            {
                this.filename = filename;
                this.challage = challage;
                this.reposnse = response;
            }
            public void PackTo(CMessage message)
            {
            }

            public void UnPackFrom(CMessage message)
            {
            }

            public void OnError(Exception ex)
            {
                Logger.DoLog(ex);
            }
        }

        public static bool MergeLicence(string filename, byte[] challage, byte[] response)
        {
            return false;
        }
     

        /// <summary>
        /// Product details filled by LICENCE_GETPRODUCTINFO. The same object sends the request and
        /// parses the reply.
        /// </summary>
        public class ProductInfo : IPackable
        {
            public string productName;
            public string productVersion;
            public string copyRight;
            public productTypes productClass;
            public DateTime contactStart;
            public DateTime contactEnd;

            public ProductInfo()
            {
                productClass = productTypes.INVALID;
            }
            public void PackTo(CMessage message)
            {
                message.Type = (uint)MessageType.LICENCE_GETPRODUCTINFO;
            }

            public void UnPackFrom(CMessage message)
            {
                // Parses only a reply of the same type. Any other reply leaves the strings null
                // and productClass at INVALID.
                if (message.Type == (uint)MessageType.LICENCE_GETPRODUCTINFO)
                {
                    productName = message.getString(message.getDWord());
                    productVersion = message.getString(message.getDWord());
                    copyRight = message.getString(message.getDWord());       
                    productClass = (productTypes)(int)message.getDWord64();       
                    contactStart = Time.toDateTime(message.getDWord64());
                    contactEnd = Time.toDateTime(message.getDWord64());
                }
            }

            public void OnError(Exception ex)
            {
                Logger.DoLog(ex);
            }
        }

        public static ProductInfo getProductInfo()
        {
            ProductInfo retval = new ProductInfo();
            ServerCommunication.Dispatcher.Communicate(retval, retval, 0);
            return retval;
        }
     

        /// <summary>
        /// Sends the registration, challenge and response strings, then the file content, under
        /// LICENCE_SENDREGISTRATIONINFO. retval stays -1 unless an ACK reply arrives.
        /// </summary>
        private class Data_SendRegistrationInfo : IPackable
        {
            public int retval;
            private string filename;
            private string challange;
            private string response;
            private string registration;
            private byte[] dataarr;

            public Data_SendRegistrationInfo(string filename, string challange, string response, string registration)
            {
                this.filename = filename;
                this.challange = challange;
                this.response = response;
                this.registration = registration;
                retval = -1;
                this.dataarr = new byte[0];
            }
            /// <summary>
            /// Here the filename parameter holds the raw file content itself, and the path is left
            /// empty.
            /// </summary>
            public Data_SendRegistrationInfo(byte [] filename, string challange, string response, string registration)
            {
                this.filename = "";
                this.challange = challange;
                this.response = response;
                this.registration = registration;
                retval = -1;
                this.dataarr = filename;
            }


            private void addStringLength(CMessage message, string s)
            {
                message.addStringLength(s);
            }

            public void PackTo(CMessage message)
            {
                message.Type = (uint)MessageType.LICENCE_SENDREGISTRATIONINFO;
                // The three strings go out in this order: registration, challenge, response.
                addStringLength(message, registration);
                addStringLength(message, challange);
                addStringLength(message, response);
                // An empty dataarr means the content is read from the path through
                // AddFileToMessage. Otherwise it is sent as a DWord length followed by the raw
                // bytes.
                if(dataarr.Length == 0)
                {
                    AutoUpdate.Dispatcher.Data_AddComponent.AddFileToMessage(filename, message);
                }
                else
                {
                    message.addDWord(dataarr.Length);
                    message.addRaw(dataarr);
                }
            }

            public void UnPackFrom(CMessage message)
            {
                if (message.Type == (uint)MessageType.ACK)
                {
                    retval = message.getDWord();
                }
            }

            public void OnError(Exception ex)
            {
                Logger.DoLog(ex);
            }
        }

        public static bool sendRegistrationInfo(string filename, string challange, string response, string registration)
        {
            Data_SendRegistrationInfo packer = new Data_SendRegistrationInfo(filename, challange, response, registration);

            ServerCommunication.Dispatcher.Communicate(packer, packer, 0);

            // Only a reply value of exactly 1 counts as success. The -1 default and any other
            // value give false.
            if (packer.retval == 1)
            {
                return true;
            }

            return false;
        }

        public static bool sendRegistrationInfo(byte[] filename, string challange, string response, string registration)
        {
            Data_SendRegistrationInfo packer = new Data_SendRegistrationInfo(filename, challange, response, registration);

            ServerCommunication.Dispatcher.Communicate(packer, packer, 0);

            if (packer.retval == 1)
            {
                return true;
            }

            return false;
        }
      
        /// <summary>
        /// One renew entry, read as four consecutive 64-bit values (32 bytes): type, counter, start
        /// time, end time.
        /// </summary>
        public class RenewInfo
        {
            public int type;
            public int counter;
            public DateTime start;
            public DateTime end;

            public RenewInfo(CMessage message)
            {
                type = (int)message.getDWord64();
                counter = (int)message.getDWord64();
                start = Time.toDateTime(message.getDWord64());
                end = Time.toDateTime(message.getDWord64());
            }
        }

        private class Data_GetRenewList : IPackable
        {
            public RenewInfo[] info;

            public void PackTo(CMessage message)
            {
                // Starts with an empty result on each send, so a reply of the wrong size leaves an
                // empty array rather than null.
                info = new RenewInfo[0];
                message.Type = (uint)MessageType.LICENCE_GETRENEWLIST;
            }

            public void UnPackFrom(CMessage message)
            {
                // The rest of the message after 8 bytes must be whole 32-byte entries. A Size of
                // 72 gives (72 - 8) / 32 = 2 entries, and a Size of 70 is skipped.
                if ((message.Size - 8) % 32 == 0)
                {
                    info = new RenewInfo[(message.Size - 8) / 32];
                    for (int a = 0; a < info.Length; a++)
                    {
                        info[a] = new RenewInfo(message);
                    }
                }

            }

            public void OnError(Exception ex)
            {
                Logger.DoLog(ex);
            }
        }

        public static RenewInfo[] getRenewList()
        {
            Data_GetRenewList item = new Data_GetRenewList();
            ServerCommunication.Dispatcher.Communicate(item, item, 0);
            return item.info;
        }
    
 
        /// <summary>
        /// Sends the host ID, start time and end time as 64-bit values under LICENCE_RENEWHOST.
        /// </summary>
        private class Data_RenewHost : IPackable
        {
            private long hostid;
            private DateTime start;
            private DateTime end;
            public int retval;

            public Data_RenewHost(long hostid, DateTime start, DateTime end)
            {
                // Starts at -1 so a missing reply reads as failure in RenewHost.
                this.retval = -1;
                this.hostid = hostid;
                this.start = start;
                this.end = end;
            }

            public void PackTo(CMessage message)
            {
                message.Type = (uint)MessageType.LICENCE_RENEWHOST;
                message.addDWord64(hostid);
                message.addDWord64(Time.toInt64(start));
                message.addDWord64(Time.toInt64(end));
            }

            public void UnPackFrom(CMessage message)
            {
                retval = message.getDWord();
            }

            public void OnError(Exception ex)
            {
                Logger.DoLog(ex);
            }
        }

        public static bool RenewHost(long hostId, DateTime start, DateTime end)
        {
            Data_RenewHost Item = new Data_RenewHost(hostId, start, end);
            ServerCommunication.Dispatcher.Communicate(Item, Item, 0);
            // Succeeds only when the server's DWord reply is exactly 1.
            return Item.retval == 1;
        }
    }
}
