// Stand-in for DevExpress (DevExpress.XtraBars.Docking): owns the dock panels of a form.
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
	public class DockManager : Component, ISupportInitialize
	{
		DockPanelCollection hiddenPanels = new DockPanelCollection(), rootPanels = new DockPanelCollection();
		StringCollection topZIndexControls = new StringCollection();
		DockPanel activePanel;

		public DockManager()
		{
			hiddenPanels.Manager = rootPanels.Manager = this;
		}

		public DockManager(IContainer container)
			: this()
		{
			if (container != null)
				container.Add(this);
		}

		public DockPanel ActivePanel
		{
			get { return activePanel; }
		}
		public BarAndDockingController Controller { get; set; }
		public ContainerControl Form { get; set; }
		public DockPanelCollection HiddenPanels
		{
			get { return hiddenPanels; }
		}
		public object Images { get; set; }
		public DockPanelCollection RootPanels
		{
			get { return rootPanels; }
		}
		public StringCollection TopZIndexControls
		{
			get { return topZIndexControls; }
		}
		public DockPanelCollection Panels
		{
			get
			{
				DockPanelCollection all = new DockPanelCollection();
				foreach (DockPanel p in rootPanels)
					AddAll(all, p);
				foreach (DockPanel p in hiddenPanels)
					AddAll(all, p);
				return all;
			}
		}

		public event DockPanelEventHandler ActiveChildChanged;
		public event DockPanelCancelEventHandler ClosingPanel;

		static void AddAll(DockPanelCollection all, DockPanel p)
		{
			if (((IList)all).Contains(p))
				return;
			all.Add(p);
			foreach (DockPanel c in p.ChildPanels)
				AddAll(all, c);
		}

		internal void SetActivePanel(DockPanel panel)
		{
			if (activePanel == panel)
				return;
			activePanel = panel;
			if (ActiveChildChanged != null)
				ActiveChildChanged(this, new DockPanelEventArgs(panel));
		}

		/// <summary>Raises ClosingPanel; true when a handler cancels the closing.</summary>
		internal bool RaiseClosingPanel(DockPanel panel)
		{
			DockPanelCancelEventArgs e = new DockPanelCancelEventArgs(panel);
			if (ClosingPanel != null)
				ClosingPanel(this, e);
			return e.Cancel;
		}

		/// <summary>The layout stored is which panels are shown: a line of name and visibility per panel; the rest is kept by the designer code.</summary>
		public void SaveToStream(Stream stream)
		{
			string text = "";
			foreach (DockPanel p in Panels)
				text += p.Name + "\t" + (int)p.Visibility + "\n";
			byte[] bytes = Encoding.UTF8.GetBytes(text);
			stream.Write(bytes, 0, bytes.Length);
		}

		public void RestoreFromStream(Stream stream)
		{
			foreach (string line in new StreamReader(stream, Encoding.UTF8).ReadToEnd().Split('\n'))
				foreach (DockPanel p in Panels)
					if (line.StartsWith(p.Name + "\t") && (int)p.Visibility != int.Parse(line.Substring(p.Name.Length + 1)))
						p.Visibility = (DockVisibility)int.Parse(line.Substring(p.Name.Length + 1));
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			foreach (DockPanel p in hiddenPanels)
				p.Visibility = DockVisibility.Hidden;
			SendTopZIndexControlsToBack();
		}

		/// <summary>Controls named in TopZIndexControls dock outside the panels.</summary>
		internal void SendTopZIndexControlsToBack()
		{
			if (Form == null)
				return;
			foreach (Control c in new ArrayList(Form.Controls))
				if (topZIndexControls.Contains(c.GetType().FullName))
					c.SendToBack();
		}
	}
}
