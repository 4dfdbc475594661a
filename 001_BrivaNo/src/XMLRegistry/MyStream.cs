using System;
using System.IO;

namespace XMLRegistry
{
	/// <summary>
	/// A file stream: read opens an existing file, otherwise the file is created or truncated for writing.
	/// </summary>
	public class MyStream:FileStream
	{
		public MyStream(string path,bool read):base(path,read?FileMode.Open:FileMode.Create,read?FileAccess.Read:FileAccess.Write)
		{
		}
	}
}
