/*
 * Keeps, for each update code, the last timestamp the server reported, and answers whether it has
 * changed. NeedsUpdate and GetUpdateTime send an UpdaterStruct through Dispatcher.Communicate and
 * read the returned time from the same struct. NeedsUpdate compares that time with the cached one,
 * stores the new value, and adds an entry the first time a code is seen. The static instance
 * updater is the one that forceUpdate and nullUpdates act on. Those members and NeedsUpdate take
 * its mutex before they touch the cache.
 */
namespace BrivaNo.Communication.Functions
{
    using System;
    using System.Threading;

	using global::BrivaNo.Communication.ServerCommunication;

	using MessageTypes = global::BrivaNo.Communication.ServerCommunication.MessageTypes;

	///<summary> For inline delta updates.</summary>
	public class UpdateChecker
	{
        /// <summary>
        /// This is the shared instance. The static helpers below work only on it, not on other
        /// instances.
        /// </summary>
        public static UpdateChecker updater = new UpdateChecker();

        public static void forceUpdate(MessageTypes.Updates code)
        {
            updater.mutex.WaitOne();
            for (int i=0; i<updater.UpdateTimes.Length; i++)
            {
                if (updater.UpdateTimes[i].code == code)
                {
                    // A cached time of 0 makes the next NeedsUpdate for this code return true,
                    // unless the server also reports 0. Codes that are not yet cached are left as
                    // they are.
                    updater.UpdateTimes[i].time = 0;
                    break;
                }
            }
            updater.mutex.ReleaseMutex();
        }

        public static void nullUpdates()
        {
            updater.mutex.WaitOne();
            // Emptying the cache means the next NeedsUpdate for any code adds a new entry and
            // returns true.
            updater.UpdateTimes = new DataStruct[0];
            updater.globalUpdate = 0;
            updater.mutex.ReleaseMutex();
        }

		private long globalUpdate = 0;
		private DataStruct[] UpdateTimes;
		private Mutex mutex;
		///<summary> The only and main constructor </summary>
		public UpdateChecker()
		{
			UpdateTimes = new DataStruct[0];
			this.mutex = new Mutex();
		}
		///<summary> Global Updater reference </summary>
		///<param name="code">Request Update Code</param>
		public bool NeedsUpdate(MessageTypes.Updates code)
		{
			mutex.WaitOne();
			UpdaterStruct time_data = new UpdaterStruct(code, 0);
			Dispatcher.Communicate(time_data, time_data, 0);
			for(int i=0;i<this.UpdateTimes.Length;i++)
				if( this.UpdateTimes[i].code == code)
				{
					// For example, with 5 cached: a reply of 5 returns false, and a reply of 7
					// stores 7 and returns true.
					if (this.UpdateTimes[i].time == time_data.time.data)
					{
						this.mutex.ReleaseMutex();
						return false;
					}
					else
					{
						this.UpdateTimes[i].time = time_data.time.data;
						this.mutex.ReleaseMutex();
						return true;
					}
				}

			// Growing the array by one copies every existing entry, so each code seen for the
			// first time costs one full copy.
			DataStruct[] tmp = new DataStruct[this.UpdateTimes.Length + 1];
			this.UpdateTimes.CopyTo(tmp, 0);
			tmp[this.UpdateTimes.Length] = new DataStruct();
			tmp[this.UpdateTimes.Length].time = time_data.time.data;
			tmp[this.UpdateTimes.Length].code = code;
			this.UpdateTimes = tmp;
			this.mutex.ReleaseMutex();
			return true;
		}
		///<summary>Special case if needed</summary>
		///<param name="code">Update code to use when requesting updates</param>
		///<param name="id">the Id to be used for the specific calls</param>
		public long GetUpdateTime(MessageTypes.Updates code,long id)
		{
			mutex.WaitOne();
			// The id is sent with the request, but the reply is returned directly and never
			// cached.
			UpdaterStruct time_data = new UpdaterStruct(code, id);
			Dispatcher.Communicate(time_data, time_data, 0);
			mutex.ReleaseMutex();
			return time_data.time.data;
		}
		///<summary>if there was a change since the last check</summary>
		///<returns>True if the client has to update.</returns>
		public bool NeedsGlobalUpdate()
		{
			UpdaterStruct time_data = new UpdaterStruct(MessageTypes.Updates.GLOBAL, 0);
			Dispatcher.Communicate(time_data, time_data, 0);
			// globalUpdate starts at 0, so the first call returns true unless the server reports
			// 0.
			if (this.globalUpdate == time_data.time.data)
				return false;
			this.globalUpdate = time_data.time.data;
			return true;
		}

		/// <summary>
		/// Used internally for Dispatcher Communcation
		/// </summary>
		struct UpdaterStruct : IPackable
		{
			public Message_DWord64 time;
			public MessageTypes.Updates code;
			public Message_DWord64 id;

			public UpdaterStruct(MessageTypes.Updates _code, long Id)
			{
				time = new Message_DWord64();
				id = new Message_DWord64(Id);
				code = _code;
			}

			/// <summary>
			/// The code is carried only in the message type built from it. The only payload is the
			/// id.
			/// </summary>
			public void PackTo(CMessage message)
			{
				message.Type = MessageTypes.BuiltUpdateMessage(code);
				id.PackTo(message);
			}


			public void UnPackFrom(CMessage message)
			{
				time.UnPackFrom(message);
			}

			/// <summary>
			/// An error leaves time as a new, unfilled Message_DWord64.
			/// </summary>
			public void OnError(Exception ex)
			{
				time = new Message_DWord64();
			}

		}

		/// <summary>
		/// This is one cache entry: the update code and the last time seen for it.
		/// </summary>
		struct DataStruct
		{
			public long time;
			public MessageTypes.Updates code;
		}
	}
}
