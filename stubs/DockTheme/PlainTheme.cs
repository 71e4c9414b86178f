// Stand-in for the DockPanelSuite theme packages (ThemeVS2003/2005/2012/2013/2015), none of which
// is served here. DockPanelSuite 3.x shows no content until DockPanel.Theme is a theme whose
// factories are all set; this is the smallest such theme, drawn with system colours only:
// a pane strip with one tab per content (the clicked tab becomes active), a caption with the
// pane's title and a close button, plain splitters, simple docking targets while dragging, and
// no auto-hide strip or drag outline.
#region Using Directives
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;
#endregion

namespace Stubs.DockTheme
{
	public class PlainTheme : ThemeBase
	{
		public PlainTheme()
		{
			Extender.AutoHideStripFactory = new Factory();
			Extender.AutoHideWindowFactory = new Factory();
			Extender.DockIndicatorFactory = new Factory();
			Extender.DockOutlineFactory = new Factory();
			Extender.DockPaneCaptionFactory = new Factory();
			Extender.DockPaneSplitterControlFactory = new Factory();
			Extender.DockPaneStripFactory = new Factory();
			Extender.DockWindowFactory = new Factory();
			Extender.PaneIndicatorFactory = new Factory();
			Extender.PanelIndicatorFactory = new Factory();
			Extender.WindowSplitterControlFactory = new Factory();
		}

		private class Factory : DockPanelExtender.IAutoHideStripFactory, DockPanelExtender.IAutoHideWindowFactory,
			DockPanelExtender.IDockIndicatorFactory, DockPanelExtender.IDockOutlineFactory, DockPanelExtender.IDockPaneCaptionFactory,
			DockPanelExtender.IDockPaneSplitterControlFactory, DockPanelExtender.IDockPaneStripFactory, DockPanelExtender.IDockWindowFactory,
			DockPanelExtender.IPaneIndicatorFactory, DockPanelExtender.IPanelIndicatorFactory, DockPanelExtender.IWindowSplitterControlFactory
		{
			public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) { return new NoAutoHideStrip(panel); }
			public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) { return new DockPanel.AutoHideWindowControl(panel); }
			public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler handler) { return new DockPanel.DockDragHandler.DockIndicator(handler); }
			public DockOutlineBase CreateDockOutline() { return new NoOutline(); }
			public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) { return new Caption(pane); }
			public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane) { return new DockPane.SplitterControlBase(pane); }
			public DockPaneStripBase CreateDockPaneStrip(DockPane pane) { return new TabStrip(pane); }
			public DockWindow CreateDockWindow(DockPanel dockPanel, DockState dockState) { return new PlainDockWindow(dockPanel, dockState); }
			/// <summary>
			/// The theme argument is ignored here and in CreatePanelIndicator, while the
			/// DockPanelSuite VS themes draw their docking indicators from images their theme
			/// supplies.
			/// </summary>
			public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme) { return new Target(DockStyle.None); }
			public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme) { return new Target(style); }
			public SplitterBase CreateSplitterControl(ISplitterHost host) { return new WindowSplitter(host); }
		}

		private class PlainDockWindow : DockWindow
		{
			public PlainDockWindow(DockPanel dockPanel, DockState dockState) : base(dockPanel, dockState) { }
		}

		private class WindowSplitter : SplitterBase
		{
			private readonly ISplitterHost host;
			public WindowSplitter(ISplitterHost host) { this.host = host; }
			protected override int SplitterSize
			{
				get { return host.IsDockWindow ? host.DockPanel.Theme.Measures.SplitterSize : host.DockPanel.Theme.Measures.AutoHideSplitterSize; }
			}
			protected override void StartDrag()
			{
				host.DockPanel.BeginDrag(host, host.DragControl.RectangleToScreen(Bounds));
			}
		}

		private class NoAutoHideStrip : AutoHideStripBase
		{
			// The base class hides the strip's empty area through Region, which Mono ignores, so
			// the strip (it has no tabs) would cover the whole panel: it stays hidden.
			public NoAutoHideStrip(DockPanel panel) : base(panel) { Visible = false; }
			protected override void SetVisibleCore(bool value) { base.SetVisibleCore(false); }
			protected override int MeasureHeight() { return 0; }
			protected override IDockContent HitTest(Point point) { return null; }
			protected override Rectangle GetTabBounds(Tab tab) { return Rectangle.Empty; }
		}

		private class NoOutline : DockOutlineBase
		{
			protected override void OnShow() { }
			protected override void OnClose() { }
		}

		/// <summary>Docking target shown while a pane is dragged: a square for a panel edge, a cross for a pane.</summary>
		private class Target : Control, DockPanel.IPaneIndicator, DockPanel.IPanelIndicator
		{
			private const int Cell = 24;
			private readonly DockStyle style;
			public Target(DockStyle style)
			{
				this.style = style;
				Size = style == DockStyle.None ? new Size(3 * Cell, 3 * Cell) : new Size(Cell, Cell);
				Region = new Region(DisplayingGraphicsPath);
			}
			public DockStyle Status { get; set; }
			public GraphicsPath DisplayingGraphicsPath
			{
				get
				{
					GraphicsPath path = new GraphicsPath();
					if (style != DockStyle.None)
						path.AddRectangle(new Rectangle(0, 0, Cell, Cell));
					else
						foreach (DockStyle s in new[] { DockStyle.Fill, DockStyle.Left, DockStyle.Right, DockStyle.Top, DockStyle.Bottom })
							path.AddRectangle(CellOf(s));
					return path;
				}
			}
			private static Rectangle CellOf(DockStyle s)
			{
				int x = s == DockStyle.Left ? 0 : s == DockStyle.Right ? 2 : 1;
				int y = s == DockStyle.Top ? 0 : s == DockStyle.Bottom ? 2 : 1;
				return new Rectangle(x * Cell, y * Cell, Cell, Cell);
			}
			public DockStyle HitTest(Point pt)
			{
				Point p = PointToClient(pt);
				if (!Visible || !ClientRectangle.Contains(p))
					return DockStyle.None;
				if (style != DockStyle.None)
					return style;
				foreach (DockStyle s in new[] { DockStyle.Fill, DockStyle.Left, DockStyle.Right, DockStyle.Top, DockStyle.Bottom })
					if (CellOf(s).Contains(p))
						return s;
				return DockStyle.None;
			}
			protected override void OnPaint(PaintEventArgs e)
			{
				e.Graphics.FillRectangle(SystemBrushes.Highlight, ClientRectangle);
				e.Graphics.DrawRectangle(SystemPens.HighlightText, 2, 2, Width - 5, Height - 5);
			}
		}

		/// <summary>Caption bar: the pane's title and a close button for its active content.</summary>
		private class Caption : DockPaneCaptionBase
		{
			public Caption(DockPane pane) : base(pane) { }
			private Rectangle CloseBox
			{
				get { return new Rectangle(Width - Height, 0, Height, Height); }
			}
			protected override int MeasureHeight()
			{
				return Font.Height + 6;
			}
			protected override void OnRefreshChanges()
			{
				Invalidate();
			}
			/// <summary>
			/// Draws only the title and a close glyph, unlike the DockPanelSuite VS themes, whose
			/// captions also carry auto-hide and options buttons, so a pane cannot be pinned or
			/// given a menu from this caption.
			/// </summary>
			protected override void OnPaint(PaintEventArgs e)
			{
				bool active = DockPane.IsActivated;
				e.Graphics.FillRectangle(active ? SystemBrushes.ActiveCaption : SystemBrushes.Control, ClientRectangle);
				Color text = active ? SystemColors.ActiveCaptionText : SystemColors.ControlText;
				Rectangle title = new Rectangle(3, 0, Width - Height - 3, Height);
				TextRenderer.DrawText(e.Graphics, DockPane.CaptionText, Font, title, text, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
				TextRenderer.DrawText(e.Graphics, "×", Font, CloseBox, text, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
			}
			protected override void OnMouseDown(MouseEventArgs e)
			{
				if (e.Button == MouseButtons.Left && CloseBox.Contains(e.Location))
				{
					// Hides the content instead when its HideOnClose is set.
					DockPane.CloseActiveContent();
					return;
				}
				DockPane.Activate();
				base.OnMouseDown(e);
			}
		}

		/// <summary>One tab per content; the base class makes the clicked tab (HitTest) the active content.</summary>
		private class TabStrip : DockPaneStripBase
		{
			public TabStrip(DockPane pane) : base(pane)
			{
				SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
			}
			protected override int MeasureHeight()
			{
				// A tool window with a single content needs no tab: its caption already names it.
				if (Appearance == DockPane.AppearanceStyle.ToolWindow && Tabs.Count <= 1)
					return 0;
				return Font.Height + 8;
			}
			protected override void OnRefreshChanges()
			{
				Invalidate();
			}
			/// <summary>
			/// Does nothing in this stub, while the DockPanelSuite VS themes shift their document
			/// tabs so the given tab comes into view; here tabs lying past the strip's right edge
			/// stay out of sight.
			/// </summary>
			protected override void EnsureTabVisible(IDockContent content) { }
			protected override Rectangle GetTabBounds(Tab tab)
			{
				int x = 2;
				foreach (Tab t in Tabs)
				{
					int width = TextRenderer.MeasureText(t.Content.DockHandler.TabText ?? "", Font).Width + 12;
					if (t == tab)
						return new Rectangle(x, 0, width, Height);
					x += width;
				}
				return Rectangle.Empty;
			}
			protected override int HitTest(Point point)
			{
				for (int i = 0; i < Tabs.Count; i++)
					if (GetTabBounds(Tabs[i]).Contains(point))
						return i;
				return -1;
			}
			public override GraphicsPath GetOutline(int index)
			{
				GraphicsPath path = new GraphicsPath();
				path.AddRectangle(RectangleToScreen(GetTabBounds(Tabs[index])));
				path.AddRectangle(DockPane.RectangleToScreen(DockPane.DisplayingRectangle));
				return path;
			}
			protected override void OnPaint(PaintEventArgs e)
			{
				e.Graphics.FillRectangle(SystemBrushes.Control, ClientRectangle);
				foreach (Tab tab in Tabs)
				{
					Rectangle r = GetTabBounds(tab);
					bool active = tab.Content == DockPane.ActiveContent;
					e.Graphics.FillRectangle(active ? SystemBrushes.Window : SystemBrushes.ControlLight, r.X, r.Y, r.Width - 1, r.Height - 1);
					e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
					TextRenderer.DrawText(e.Graphics, tab.Content.DockHandler.TabText, Font, r, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine);
				}
			}
		}
	}
}
