using System;
using System.IO;
using System.Xml;

namespace XMLRegistry
{
	/// <summary>
	/// A registry-like tree of keys kept in an XML file: every node path is backslash separated, every value is a
	/// DWORD, a string or raw bytes (base64). An empty file name keeps the tree in memory only.
	/// </summary>
	public class XMLRegistry:IDisposable
	{
		private string fileName;
		private XmlDocument doc = new XmlDocument();
		public bool saveOnExit = true;

		public XMLRegistry(string fileName)
		{
			this.fileName = fileName;
			doc.AppendChild(doc.CreateElement("registry"));
		}

		~XMLRegistry()
		{
			Dispose();
		}

		public void Dispose()
		{
			if (saveOnExit && fileName!="")
			{
				try
				{
					SaveToFile();
				}
				catch (Exception)
				{
				}
			}
			saveOnExit = false;
			GC.SuppressFinalize(this);
		}

		public void LoadFromFile()
		{
			lock (this)
			{
				XmlDocument d = new XmlDocument();
				d.Load(fileName);
				doc = d;
			}
		}

		public void LoadFromByteArr(byte[] data)
		{
			lock (this)
			{
				XmlDocument d = new XmlDocument();
				d.Load(new MemoryStream(data));
				doc = d;
			}
		}

		public void SaveToFile()
		{
			lock (this)
			{
				string dir = Path.GetDirectoryName(Path.GetFullPath(fileName));
				if (!Directory.Exists(dir))
					Directory.CreateDirectory(dir);
				doc.Save(fileName);
			}
		}

		private XmlElement GetNode(string path,bool create)
		{
			XmlElement node = doc.DocumentElement;
			foreach (string part in path.Split(new char[]{'\\','/'},StringSplitOptions.RemoveEmptyEntries))
			{
				XmlElement child = null;
				foreach (XmlNode n in node.ChildNodes)
				{
					if (n is XmlElement && n.Name=="key" && ((XmlElement)n).GetAttribute("name")==part)
					{
						child = (XmlElement)n;
						break;
					}
				}
				if (child==null)
				{
					if (!create)
						return null;
					child = doc.CreateElement("key");
					child.SetAttribute("name",part);
					node.AppendChild(child);
				}
				node = child;
			}
			return node;
		}

		private XmlElement GetValue(string path,string name)
		{
			XmlElement node = GetNode(path,false);
			if (node==null)
				return null;
			foreach (XmlNode n in node.ChildNodes)
			{
				if (n is XmlElement && n.Name=="value" && ((XmlElement)n).GetAttribute("name")==name)
					return (XmlElement)n;
			}
			return null;
		}

		private void SetValue(string path,string name,string type,string text)
		{
			lock (this)
			{
				XmlElement value = GetValue(path,name);
				if (value==null)
				{
					value = doc.CreateElement("value");
					value.SetAttribute("name",name);
					GetNode(path,true).AppendChild(value);
				}
				value.SetAttribute("type",type);
				value.InnerText = text;
			}
		}

		private string GetText(string path,string name,string type)
		{
			lock (this)
			{
				XmlElement value = GetValue(path,name);
				if (value==null || value.GetAttribute("type")!=type)
					return null;
				return value.InnerText;
			}
		}

		public uint GetRegDWORD(string path,string name,uint defaultValue)
		{
			string text = GetText(path,name,"dword");
			uint value;
			if (text==null || !uint.TryParse(text,out value))
				return defaultValue;
			return value;
		}

		public void SetReg_DWORD(string path,string name,uint value)
		{
			SetValue(path,name,"dword",value.ToString());
		}

		public string GetRegString(string path,string name,string defaultValue)
		{
			string text = GetText(path,name,"string");
			return text==null ? defaultValue : text;
		}

		public void SetRegString(string path,string name,string value)
		{
			SetValue(path,name,"string",value);
		}

		public byte[] GetRegRaw(string path,string name,byte[] defaultValue,ref uint length)
		{
			string text = GetText(path,name,"raw");
			if (text==null)
			{
				length = 0;
				return defaultValue;
			}
			byte[] data = Convert.FromBase64String(text);
			length = (uint)data.Length;
			return data;
		}

		public void SetRegRaw(string path,string name,byte[] data,uint length)
		{
			SetValue(path,name,"raw",Convert.ToBase64String(data,0,(int)length));
		}

		public void DeleteNode(string path,string name)
		{
			lock (this)
			{
				XmlElement node = GetNode(path+"\\"+name,false);
				if (node!=null && node!=doc.DocumentElement)
					node.ParentNode.RemoveChild(node);
			}
		}
	}
}
