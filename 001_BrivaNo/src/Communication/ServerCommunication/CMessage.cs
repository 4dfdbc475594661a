using System;
using System.IO;
using System.Text;

namespace BrivaNo.Communication.ServerCommunication
{
	/// <summary>
	/// An object that writes itself into a request and reads itself from a reply. Errors of either
	/// step are handed to OnError by the Dispatcher instead of being thrown to the caller.
	/// </summary>
	public interface IPackable
	{
		void PackTo(CMessage message);
		void UnPackFrom(CMessage message);
		void OnError(Exception ex);
	}

	/// <summary>
	/// The wire profile, fixed here once for the console and the stand-in server:
	/// a frame is an 8-byte header (uint32 Type, uint32 Size; Size counts the header too) followed
	/// by the payload; every number is little-endian; strings are UTF-8 with a byte-count prefix.
	/// </summary>
	public class Wire
	{
		public const int HeaderSize = 8;
		public const int DefaultPort = 4870;
		/// <summary>Frames larger than this are refused and the connection is dropped.</summary>
		public const int MaxFrameSize = 64*1024*1024;
		public static readonly Encoding TextEncoding = new UTF8Encoding(false);
	}

	/// <summary>
	/// One message: a type and a flat payload of untagged fields, read back in the order written.
	/// Reading past the end of the payload throws EndOfStreamException.
	/// </summary>
	public class CMessage
	{
		private uint type;
		private MemoryStream payload = new MemoryStream();
		private int readPos = 0;

		public CMessage()
		{
		}

		public CMessage(uint type)
		{
			this.type = type;
		}

		public uint Type
		{
			get { return type; }
			set { type = value; }
		}

		/// <summary>Whole length of the frame in bytes, header included.</summary>
		public int Size
		{
			get { return Wire.HeaderSize+(int)payload.Length; }
		}

		/// <summary>Length of the header, the size of a message without payload.</summary>
		public int minSize
		{
			get { return Wire.HeaderSize; }
		}

		/// <summary>Bytes of the payload not read yet.</summary>
		public int Remaining
		{
			get { return (int)payload.Length-readPos; }
		}

		/// <summary>Drops the payload and rewinds the reading; the type stays.</summary>
		public void clean()
		{
			payload.SetLength(0);
			readPos = 0;
		}

		//-------------- WRITING -----------
		public void addDWord(int value)
		{
			addRaw(BitConverter.GetBytes(value));
		}

		public void addDWord64(long value)
		{
			addRaw(BitConverter.GetBytes(value));
		}

		/// <summary>DWord byte count, then the UTF-8 bytes.</summary>
		public void addStringLength(string value)
		{
			byte[] bytes = Wire.TextEncoding.GetBytes(value==null?"":value);
			addDWord(bytes.Length);
			addRaw(bytes);
		}

		/// <summary>DWord64 byte count, then the UTF-8 bytes.</summary>
		public void addStringLength64(string value)
		{
			byte[] bytes = Wire.TextEncoding.GetBytes(value==null?"":value);
			addDWord64(bytes.Length);
			addRaw(bytes);
		}

		public void addRaw(byte[] data)
		{
			addRaw(data,data.Length);
		}

		public void addRaw(byte[] data,int length)
		{
			payload.Seek(0,SeekOrigin.End);
			payload.Write(data,0,length);
		}

		//-------------- READING -----------
		private byte[] read(int count)
		{
			if (count<0 || count>Remaining)
				throw new EndOfStreamException("Message 0x"+type.ToString("X8")+": reading "+count+" bytes, "+Remaining+" left");
			byte[] ret = new byte[count];
			Array.Copy(payload.GetBuffer(),readPos,ret,0,count);
			readPos += count;
			return ret;
		}

		public int getDWord()
		{
			return BitConverter.ToInt32(read(4),0);
		}

		public long getDWord64()
		{
			return BitConverter.ToInt64(read(8),0);
		}

		/// <summary>Reads length bytes as UTF-8; a trailing NUL is dropped.</summary>
		public string getString(int length)
		{
			return Wire.TextEncoding.GetString(read(length)).TrimEnd('\0');
		}

		/// <summary>One byte.</summary>
		public char getChar()
		{
			return (char)read(1)[0];
		}

		public byte[] getRaw(int length)
		{
			return read(length);
		}

		//-------------- FRAMING -----------
		/// <summary>The whole frame: header, then payload.</summary>
		public byte[] ToBytes()
		{
			byte[] ret = new byte[Size];
			BitConverter.GetBytes(type).CopyTo(ret,0);
			BitConverter.GetBytes(Size).CopyTo(ret,4);
			Array.Copy(payload.GetBuffer(),0,ret,Wire.HeaderSize,(int)payload.Length);
			return ret;
		}

		public void WriteTo(Stream stream)
		{
			byte[] frame = ToBytes();
			stream.Write(frame,0,frame.Length);
			stream.Flush();
		}

		/// <summary>
		/// Reads one frame; throws EndOfStreamException when the stream ends and InvalidDataException
		/// on a size outside the header size and Wire.MaxFrameSize.
		/// </summary>
		public static CMessage ReadFrom(Stream stream)
		{
			byte[] header = readFully(stream,Wire.HeaderSize);
			int size = BitConverter.ToInt32(header,4);
			if (size<Wire.HeaderSize || size>Wire.MaxFrameSize)
				throw new InvalidDataException("Bad frame size "+size);
			CMessage message = new CMessage(BitConverter.ToUInt32(header,0));
			message.addRaw(readFully(stream,size-Wire.HeaderSize));
			return message;
		}

		private static byte[] readFully(Stream stream,int count)
		{
			byte[] buffer = new byte[count];
			int done = 0;
			while (done<count)
			{
				int n = stream.Read(buffer,done,count-done);
				if (n<=0)
					throw new EndOfStreamException("Connection closed");
				done += n;
			}
			return buffer;
		}
	}
}
