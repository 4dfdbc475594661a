using System;

namespace BrivaNo.Communication.ServerCommunication
{
	/// <summary>
	/// One DWord. The typed constructor also sets the message type, so the object is a whole request.
	/// </summary>
	public class Message_DWord : IPackable
	{
		public int data;
		private uint type;
		private bool typed;

		public Message_DWord()
		{
		}

		public Message_DWord(int value)
		{
			data = value;
		}

		public Message_DWord(int value,uint type)
		{
			data = value;
			this.type = type;
			typed = true;
		}

		public void PackTo(CMessage message)
		{
			message.addDWord(data);
			if (typed)
				message.Type = type;
		}

		public void UnPackFrom(CMessage message)
		{
			data = message.getDWord();
		}

		public void OnError(Exception ex)
		{
			Logger.DoLog(ex);
		}
	}

	public class Message_DWord64 : IPackable
	{
		public long data;

		public Message_DWord64()
		{
		}

		public Message_DWord64(long value)
		{
			data = value;
		}

		public void PackTo(CMessage message)
		{
			message.addDWord64(data);
		}

		public void UnPackFrom(CMessage message)
		{
			data = message.getDWord64();
		}

		public void OnError(Exception ex)
		{
			Logger.DoLog(ex);
		}
	}

	/// <summary>
	/// A string without a prefix: the caller sets length (in bytes) before unpacking.
	/// </summary>
	public class Message_String : IPackable
	{
		public Message_DWord length = new Message_DWord();
		public string data = "";

		public void PackTo(CMessage message)
		{
			message.addRaw(Wire.TextEncoding.GetBytes(data));
		}

		public void UnPackFrom(CMessage message)
		{
			data = message.getString(length.data);
		}

		public void OnError(Exception ex)
		{
			Logger.DoLog(ex);
		}
	}

	/// <summary>
	/// A string with its DWord byte count. The typed constructor also sets the message type.
	/// </summary>
	public class Message_String_Length : IPackable
	{
		public string data = "";
		private uint type;
		private bool typed;

		public Message_String_Length()
		{
		}

		public Message_String_Length(string value)
		{
			data = value;
		}

		public Message_String_Length(string value,uint type)
		{
			data = value;
			this.type = type;
			typed = true;
		}

		public void PackTo(CMessage message)
		{
			message.addStringLength(data);
			if (typed)
				message.Type = type;
		}

		public void UnPackFrom(CMessage message)
		{
			data = message.getString(message.getDWord());
		}

		public void OnError(Exception ex)
		{
			Logger.DoLog(ex);
		}
	}

	/// <summary>
	/// Elements allocated by the caller, who also reads or computes the count; length is not on the wire here.
	/// </summary>
	public class Message_List : IPackable
	{
		public Message_DWord length = new Message_DWord();
		public IPackable[] data = new IPackable[0];

		public void PackTo(CMessage message)
		{
			for (int i=0; i<data.Length; i++)
				data[i].PackTo(message);
		}

		public void UnPackFrom(CMessage message)
		{
			for (int i=0; i<data.Length; i++)
				data[i].UnPackFrom(message);
		}

		public void OnError(Exception ex)
		{
			Logger.DoLog(ex);
		}
	}

	/// <summary>
	/// The whole payload is the raw bytes; the receiver takes their length from the frame size.
	/// </summary>
	public class Message_Raw : IPackable
	{
		public byte[] data;
		private uint type;

		public Message_Raw(byte[] data,uint type)
		{
			this.data = data;
			this.type = type;
		}

		public void PackTo(CMessage message)
		{
			message.Type = type;
			message.addRaw(data);
		}

		public void UnPackFrom(CMessage message)
		{
			data = message.getRaw(message.Remaining);
		}

		public void OnError(Exception ex)
		{
			Logger.DoLog(ex);
		}
	}

	/// <summary>
	/// DWord byte count, then the raw bytes.
	/// </summary>
	public class Message_Raw_Length : IPackable
	{
		public byte[] data;

		public Message_Raw_Length(byte[] data)
		{
			this.data = data;
		}

		public void PackTo(CMessage message)
		{
			message.addDWord(data.Length);
			message.addRaw(data);
		}

		public void UnPackFrom(CMessage message)
		{
			data = message.getRaw(message.getDWord());
		}

		public void OnError(Exception ex)
		{
			Logger.DoLog(ex);
		}
	}
}
