// Stand-in for DevExpress (DevExpress.XtraBars.Docking): owns the dock panels of a form.
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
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

		/// <summary>The layout is kept by the designer code and the per-panel settings; nothing is stored here.</summary>
		public void SaveToStream(Stream stream)
		{
		}

		public void RestoreFromStream(Stream stream)
		{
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
