/*
 * Holds stream data in one byte array with a cursor. Write grows the array through SetLength when
 * it would pass the end. Read copies only the bytes left after the cursor, and ToString maps each
 * byte to a char of the same value.
 */
using System;
using System.IO;

namespace XMLRegistry{
	public class BufferStream:Stream{
		public byte[] buffer;
		private int position;

		public override bool CanRead{
			get{
				return true;
			}
		}

		public override bool CanWrite{
			get{
				return true;
			}
		}

		public override bool CanSeek{
			get{
				return true;
			}
		}

		public override long Length{
			get{
				return this.buffer.Length;
			}
		}

		public override long Position{
			get{
				return this.position;
			}
			set{
				this.position=(int)value;
			}
		}

		public override void Flush(){
		}

		public override long Seek(long offset,SeekOrigin origin){
			switch(origin){
				case SeekOrigin.Begin:
					this.position=(int)offset;
					break;
				case SeekOrigin.End:
					// The offset is added to the array length, so with 10 bytes an offset of -3
					// lands at 7.
					this.position=this.buffer.Length+(int)offset;
					break;
				case SeekOrigin.Current:
					this.position+=(int)offset;
					break;
			}
			return this.position;
		}

		public override void SetLength(long value){
			if(value>this.buffer.Length){
				// The old bytes go to the front and the new tail stays zeroed.
				byte[] tmp=new byte[value];
				this.buffer.CopyTo(tmp,0);
				this.buffer=tmp;
			} else {
				// Shrinking keeps only the first value bytes.
				byte[] tmp=new byte[value];
				for(int i=0;i<value;i++){
					tmp[i]=this.buffer[i];
				}
				this.buffer=tmp;
			} 
		}

		public override int Read(byte[] buffer,int offset,int count){
			int readCount=count;
			// A read near the end returns fewer bytes: 3 left and 8 asked gives 3.
			if(this.position+readCount>this.buffer.Length){
				readCount=this.buffer.Length-this.position;
			}
			for(int i=0;i<readCount;i++){
				buffer[offset+i]=this.buffer[this.position+i];
			}
			this.position+=readCount;
			return readCount;
		}

		public override void Write(byte[] buffer,int offset,int count){
			if(this.position+count>this.buffer.Length){
				// Writing 5 bytes at position 2 of a 4-byte array grows it to exactly 7.
				this.SetLength(this.position+count);
			}
			for(int i=0;i<count;i++){
				this.buffer[this.position+i]=buffer[offset+i];
			}
			this.position+=count;
		}

		public override void Close(){
			this.buffer=new byte[0];
		}

		private char[] tochars(byte[] b){
			char[] ret=new char[b.Length];
			b.CopyTo(ret,0);
			return ret;
		}

		public override String ToString(){
			return new String(tochars(this.buffer));
		}

		public BufferStream(){
			this.buffer=new byte[0];
			this.position=0;
		}
	}
}
