/*
 * Runs the tree, table and force-directed layouts on shapes placed in one NDocument per test,
 * checking where they put the shapes and how their settings behave. Each LayoutTests instance
 * holds a licence grant for NLayout from construction until Dispose. Parallel runs are off for the
 * assembly, so one test's grant or Application.Idle handler never overlaps another's. The helpers
 * add shapes and connectors to the active layer and build the node lists the layouts take.
 * WithForms answers modal dialogs from an Idle handler. Positions are compared to three decimals
 * because the layouts compute in floats.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using Nevron;
using Nevron.Diagram;
using Nevron.Diagram.Layout;
using Nevron.Dom;
using Nevron.GraphicsCore;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DiagramLayout.Tests
{
	/// <summary>
	/// Runs part 003's layouts on a small document, behind the licence check: each test lets
	/// the layouts through with the stand-in's test-only grant.
	/// </summary>
	public class LayoutTests : IDisposable
	{
		/// <summary>
		/// Created with each instance, since xUnit makes one per test, and released in Dispose
		/// after the test.
		/// </summary>
		readonly IDisposable m_Grant = NLicenseManager.Instance.Diagram.GrantForTest(typeof(NLayout));
		readonly NDocument m_Document = new NDocument();

		public void Dispose()
		{
			m_Grant.Dispose();
		}

		#region Helpers
		NShape Shape(float x, float y, float width, float height)
		{
			// The arguments are the top-left corner and the size. The pin point is the centre: a
			// shape at 200,100 sized 60 by 40 has its pin point at 230,120.
			NShape shape = new NShape(x, y, width, height);
			m_Document.ActiveLayer.AddChild(shape);
			return shape;
		}
		NConnector Connect(NShape from, NShape to)
		{
			// Added to the document like the shapes, so the layouts find the edges through the
			// shapes they join.
			NConnector connector = new NConnector(from, to);
			m_Document.ActiveLayer.AddChild(connector);
			return connector;
		}
		static NNodeList List(params INNode[] nodes)
		{
			// The list keeps the order given, which the table and item layout tests rely on for
			// cell order.
			NNodeList list = new NNodeList();
			foreach (INNode node in nodes)
				list.Add(node);
			return list;
		}
		static float Distance(NShape a, NShape b)
		{
			// The distance between pin points: shapes at 0,0 and 3,4 give 5.
			float dx = a.PinPoint.X - b.PinPoint.X, dy = a.PinPoint.Y - b.PinPoint.Y;
			return (float)Math.Sqrt(dx * dx + dy * dy);
		}
		static void AssertAt(NShape shape, float x, float y)
		{
			// Compares the top-left corner to three decimals.
			Assert.Equal(x, shape.Bounds.X, 3);
			Assert.Equal(y, shape.Bounds.Y, 3);
		}
		/// <summary>
		/// Runs the action while each modal form that opens is handed to the handler.
		/// </summary>
		static void WithForms(Action action, Action<Form> handler)
		{
			// Idle fires while a modal loop waits for input, so the handler runs inside
			// ShowDialog. Setting Tag hands each form over only once. Returning after the first
			// form means one form per idle pass. A form whose Tag was already set is never handed
			// over.
			EventHandler idle = delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form.Modal && form.Visible && form.Tag == null)
					{
						form.Tag = "seen";
						handler(form);
						return;
					}
				}
			};
			// Hooked before the action, because the action blocks in the dialog's own loop.
			Application.Idle += idle;
			try
			{
				action();
			}
			finally
			{
				// Removed in finally, so a throwing action does not leave the handler for later
				// tests.
				Application.Idle -= idle;
			}
		}
		static Button FindButton(Control parent, string text)
		{
			// Searches depth first and returns the first button whose text matches, or null if
			// there is none.
			foreach (Control control in parent.Controls)
			{
				if (control is Button && control.Text == text)
					return (Button)control;
				Button found = FindButton(control, text);
				if (found != null)
					return found;
			}
			return null;
		}
		#endregion

		#region Tree layout
		[Theory]
		[InlineData(TreeLayoutExpand.TopToBottom)]
		[InlineData(TreeLayoutExpand.BottomToTop)]
		[InlineData(TreeLayoutExpand.LeftToRight)]
		[InlineData(TreeLayoutExpand.RightToLeft)]
		public void TreeLayoutExpandsLevelsAndSpreadsSiblings(TreeLayoutExpand expand)
		{
			// The shapes start scattered and the list is passed as c, b, a, root. The layout has
			// to find the root and levels from the connectors, not from the list order.
			NShape root = Shape(300, 300, 60, 40), a = Shape(0, 0, 60, 40), b = Shape(500, 10, 60, 40), c = Shape(90, 400, 60, 40);
			Connect(root, a);
			Connect(root, b);
			Connect(a, c);
			NTreeLayout layout = new NTreeLayout(m_Document);
			layout.Expand = expand;

			Assert.True(layout.Layout(List(c, b, a, root)));

			// along measures the expand direction and across the sibling direction.
			bool vertical = expand == TreeLayoutExpand.TopToBottom || expand == TreeLayoutExpand.BottomToTop;
			// The sign flips for the reversed directions, so along always grows from the root to
			// its children.
			float sign = expand == TreeLayoutExpand.BottomToTop || expand == TreeLayoutExpand.RightToLeft ? -1 : 1;
			Func<NShape, float> along = s => sign * (vertical ? s.PinPoint.Y : s.PinPoint.X);
			Func<NShape, float> across = s => vertical ? s.PinPoint.X : s.PinPoint.Y;
			// One level moves by the shape's extent along the expand direction plus ExpandSpacing:
			// 40 plus the spacing top to bottom, 60 plus the spacing left to right.
			float levelStep = (vertical ? 40 : 60) + layout.ExpandSpacing;
			float siblingStep = (vertical ? 60 : 40) + layout.SpanSpacing;

			Assert.Equal(levelStep, along(a) - along(root), 3);
			Assert.Equal(along(a), along(b), 3);
			Assert.Equal(levelStep, along(c) - along(a), 3);
			Assert.Equal(siblingStep, Math.Abs(across(b) - across(a)), 3);
			// The root sits midway over its two children, and a's single child c sits right under
			// a.
			Assert.Equal((across(a) + across(b)) / 2, across(root), 3);
			Assert.Equal(across(a), across(c), 3);

			// the item layout puts the tree at its origin
			NRectangleF all = NRectangleF.Union(NRectangleF.Union(root.Bounds, a.Bounds), NRectangleF.Union(b.Bounds, c.Bounds));
			Assert.Equal(0, all.X, 3);
			Assert.Equal(0, all.Y, 3);
		}

		[Fact]
		public void TreeLayoutOfSubTreesKeepsRootsAndResizes()
		{
			// The root's pin point must stay at its starting centre, 230,120. The unconnected
			// shape 'other' is in the list but has no subtree, so it must not move.
			NShape root = Shape(200, 100, 60, 40), a = Shape(0, 0, 30, 20), b = Shape(0, 300, 50, 60);
			Connect(root, a);
			Connect(root, b);
			NShape other = Shape(700, 700, 20, 20);
			NTreeLayout layout = new NTreeLayout(m_Document);
			layout.Target = TreeLayoutTarget.SubTree;
			layout.PreserveRootsPosition = true;
			layout.ExpandResize = TreeLayoutExpandResize.EqualToMaxSizeInLevel;
			layout.SpanResize = TreeLayoutSpanResize.EqualToMaxSizeInTree;

			Assert.True(layout.Layout(List(root, other)));

			Assert.Equal(230, root.PinPoint.X, 3);
			Assert.Equal(120, root.PinPoint.Y, 3);
			AssertAt(other, 700, 700);
			// level 1 takes its tallest height; the span size is the tree's widest
			Assert.Equal(60, a.Bounds.Height, 3);
			Assert.Equal(60, a.Bounds.Width, 3);
			// a and b are on the same level, so resizing to the level's maximum gives them the
			// same top.
			Assert.Equal(a.Bounds.Y, b.Bounds.Y, 3);
		}
		#endregion

		#region Table and item layout
		/// <summary>
		/// With two columns and spacing 5, the sizes are 20x10, 40x20 and 30x30. Minimal: b's left
		/// is a's width plus spacing (25), and c's top is row one's height, 20, plus 5 (25).
		/// EqualToMaxItem: every cell is 40x30, so 45 and 35. MinimalTable: column one is as wide
		/// as its widest shape, max(20,30) = 30, so b is at 35, and c's top is again 25.
		/// </summary>
		[Theory]
		[InlineData(ItemLayoutSizeMode.Minimal, 25, 0, 0, 25)]
		[InlineData(ItemLayoutSizeMode.EqualToMaxItem, 45, 0, 0, 35)]
		[InlineData(ItemLayoutSizeMode.MinimalTable, 35, 0, 0, 25)]
		public void TableLayoutPlacesOneCellPerShape(ItemLayoutSizeMode mode, float bx, float by, float cx, float cy)
		{
			NShape a = Shape(100, 100, 20, 10), b = Shape(300, 50, 40, 20), c = Shape(7, 9, 30, 30);
			NTableLayout layout = new NTableLayout(m_Document);
			layout.ItemLayout.SizeMode = mode;
			layout.ItemLayout.ConstrainMode = ItemLayoutConstrainMode.Dimension;
			layout.ItemLayout.MaxColumnCount = 2;
			layout.ItemLayout.HorizontalSpacing = 5;
			layout.ItemLayout.VerticalSpacing = 5;
			layout.ItemLayout.ItemContentAlignment = System.Drawing.ContentAlignment.TopLeft;

			Assert.True(layout.Layout(List(a, b, c)));

			AssertAt(a, 0, 0);
			AssertAt(b, bx, by);
			AssertAt(c, cx, cy);
		}

		[Fact]
		public void TableLayoutKeepsTheCenterAndSkipsConnectors()
		{
			// The connector in the middle of the list is skipped; only the two shapes get cells.
			NShape a = Shape(100, 100, 20, 20), b = Shape(300, 300, 20, 20);
			NConnector link = Connect(a, b);
			NTableLayout layout = new NTableLayout(m_Document);
			layout.PreserveNodesCenter = true;

			Assert.True(layout.Layout(List(a, link, b)));

			// the default item layout centres each shape in its cell and stacks the cells
			Assert.Equal(a.PinPoint.X, b.PinPoint.X, 3);
			// The shapes start centred at 110 and 310. Their union runs from 100 to 320 with its
			// centre at 210, and the stacked pair keeps that centre: pin points at 200 and 220.
			Assert.Equal(20, b.PinPoint.Y - a.PinPoint.Y, 3);
			Assert.Equal(210, (a.PinPoint.Y + b.PinPoint.Y) / 2, 3);
			Assert.Equal(210, a.PinPoint.X, 3);
		}

		/// <summary>
		/// Every shape is 20x10, and each row sets only the constraint it tests, leaving the other
		/// at 0. By count: three shapes fill a row or column, 0,20,40 or 0,10,20, and the fourth
		/// wraps. By size: 20+20 fits in 50 but a third would make 60, and 10+10 fits in 25 but a
		/// third would make 30, so each wraps after two.
		/// </summary>
		[Theory]
		[InlineData(ItemLayoutExpandMode.Horizontal, ItemLayoutConstrainMode.Dimension, 3, 0, new float[] { 0, 0, 20, 0, 40, 0, 0, 10 })]
		[InlineData(ItemLayoutExpandMode.Horizontal, ItemLayoutConstrainMode.Expand, 0, 50, new float[] { 0, 0, 20, 0, 0, 10, 20, 10 })]
		[InlineData(ItemLayoutExpandMode.Vertical, ItemLayoutConstrainMode.Dimension, 3, 0, new float[] { 0, 0, 0, 10, 0, 20, 20, 0 })]
		[InlineData(ItemLayoutExpandMode.Vertical, ItemLayoutConstrainMode.Expand, 0, 25, new float[] { 0, 0, 0, 10, 20, 0, 20, 10 })]
		public void ItemLayoutWrapsByCountOrSize(ItemLayoutExpandMode expand, ItemLayoutConstrainMode constrain, uint count, float max, float[] expected)
		{
			NShape[] shapes = { Shape(90, 0, 20, 10), Shape(0, 90, 20, 10), Shape(50, 50, 20, 10), Shape(9, 9, 20, 10) };
			NTableLayout layout = new NTableLayout(m_Document);
			NItemLayout items = layout.ItemLayout;
			items.SizeMode = ItemLayoutSizeMode.Minimal;
			items.ExpandMode = expand;
			items.ConstrainMode = constrain;
			items.MaxColumnCount = count;
			items.MaxRowCount = count;
			items.MaxWidth = max;
			items.MaxHeight = max;

			Assert.True(layout.Layout(List(shapes)));

			for (int i = 0; i < shapes.Length; i++)
				AssertAt(shapes[i], expected[2 * i], expected[2 * i + 1]);
		}

		[Theory]
		[InlineData(ItemLayoutExpandMode.Horizontal, new float[] { 0, 0, 20, 0, 50, 0 })]
		[InlineData(ItemLayoutExpandMode.Vertical, new float[] { 0, 0, 0, 10, 0, 20 })]
		public void MinimalTableWithoutSpacingStopsAtTheItemCount(ItemLayoutExpandMode expand, float[] expected)
		{
			// The size mode stays at its default, MinimalTable, and there is no spacing. With
			// limits of 1000, the three shapes fit in one row or column and are placed back to
			// back: in a row, c goes at a's 20 plus b's 30, which is 50.
			NShape a = Shape(50, 50, 20, 10), b = Shape(0, 0, 30, 10), c = Shape(9, 90, 10, 10);
			NTableLayout layout = new NTableLayout(m_Document);
			layout.ItemLayout.ExpandMode = expand;
			layout.ItemLayout.MaxWidth = 1000;
			layout.ItemLayout.MaxHeight = 1000;
			layout.ItemLayout.ItemContentAlignment = System.Drawing.ContentAlignment.TopLeft;

			Assert.True(layout.Layout(List(a, b, c)));

			AssertAt(a, expected[0], expected[1]);
			AssertAt(b, expected[2], expected[3]);
			AssertAt(c, expected[4], expected[5]);
		}
		#endregion

		#region Force directed layout
		[Fact]
		public void ForceDirectedLayoutSettlesEdgesNearTheSpringLength()
		{
			// The three connected shapes start much closer than the default spring length of 300,
			// so settling means pushing them apart until each edge is about that length.
			NShape a = Shape(0, 0, 20, 20), b = Shape(50, 0, 20, 20), c = Shape(0, 60, 20, 20);
			Connect(a, b);
			Connect(b, c);
			Connect(c, a);
			NForceDirectedLayout layout = new NForceDirectedLayout(m_Document);

			Assert.True(layout.Layout(List(a, b, c)));

			Assert.InRange(Distance(a, b), 295, 310);
			Assert.InRange(Distance(b, c), 295, 310);
			Assert.InRange(Distance(c, a), 295, 310);
		}

		[Fact]
		public void ForceDirectedLayoutWeighsAndClampsForcesInBothDirections()
		{
			// the springs push the centre left harder than the stop force, the leaves right less
			NShape a = Shape(-10, -10, 20, 20), b = Shape(130, 132.8f, 20, 20), c = Shape(130, -152.8f, 20, 20);
			Connect(a, b);
			Connect(a, c);
			NForceDirectedLayout layout = new NForceDirectedLayout(m_Document);
			// The stop force is raised so the centre's spring force can exceed it on one side and
			// fall below it on the other.
			layout.StopForce = new NPointF(100, 100);

			Assert.True(layout.Layout(List(a, b, c)));
			Assert.InRange(Distance(a, b), 220, 300);

			// one step of two shapes almost on each other moves each by MaxForce at most
			NShape d = Shape(0, 0, 20, 20), e = Shape(2, 0, 20, 20);
			Connect(d, e);
			// A single iteration, so the range reflects one clamped step.
			layout.MaxIterations = 1;

			Assert.True(layout.Layout(List(d, e)));
			Assert.InRange(Math.Abs(e.PinPoint.X - d.PinPoint.X), 150, 202.01f);
		}

		[Fact]
		public void ForceDirectedLayoutKeepsPassedNodesWhenAsked()
		{
			NShape a = Shape(0, 0, 20, 20), b = Shape(50, 0, 20, 20);
			Connect(a, b);
			NForceDirectedLayout layout = new NForceDirectedLayout(m_Document);
			// With positions preserved, the randomize flag must not move the passed nodes.
			layout.PreserveNodesPositions = true;
			layout.RandomizePositions = true;

			Assert.True(layout.Layout(List(a, b)));

			AssertAt(a, 0, 0);
			AssertAt(b, 50, 0);
		}
		#endregion

		#region Units, clone and dialog
		[Fact]
		public void MeasurementUnitChangeConvertsTheLengths()
		{
			// No document is needed; converting the unit only touches the layout's own lengths.
			NForceDirectedLayout layout = new NForceDirectedLayout();
			layout.ItemLayout.HorizontalSpacing = 48;
			layout.ItemLayout.Origin = new NPointF(96, 192);

			layout.MeasurementUnit = NGraphicsUnit.Inch;

			// Lengths start at 96 per inch, so 300 becomes 3.125, a spacing of 48 becomes 0.5 and
			// an origin Y of 192 becomes 2.
			Assert.Equal(300f / 96, layout.SpringLength, 4);
			Assert.Equal(0.1f / 96, layout.StopForce.Y, 6);
			Assert.Equal(0.5f, layout.ItemLayout.HorizontalSpacing, 4);
			Assert.Equal(2f, layout.ItemLayout.Origin.Y, 4);

			layout.MeasurementUnit = NGraphicsUnit.Millimeter;
			// The next change converts from the current inch values: 3.125 × 25.4 gives 79.375
			// millimetres.
			Assert.Equal(300f / 96 * 25.4f, layout.SpringLength, 3);
		}

		[Fact]
		public void CloneCopiesSettingsAndKeepsTheDocument()
		{
			NTreeLayout layout = new NTreeLayout(m_Document);
			layout.SpanSpacing = 7;

			// The clone shares the document but gets its own item layout, so changes to the
			// clone's spacing leave the original at its defaults.
			NTreeLayout clone = (NTreeLayout)layout.Clone();
			clone.ItemLayout.HorizontalSpacing = 99;
			clone.SpanSpacing = 8;

			Assert.Same(m_Document, clone.Document);
			Assert.Equal("Tree layout", clone.Name);
			Assert.NotSame(layout.ItemLayout, clone.ItemLayout);
			Assert.Equal(0, layout.ItemLayout.HorizontalSpacing);
			Assert.Equal(7, layout.SpanSpacing);
			Assert.Equal(ItemLayoutSizeMode.MinimalTable, clone.ItemLayout.SizeMode);
		}

		[Fact]
		public void DialogApplyLaysOutTheNodes()
		{
			NShape a = Shape(100, 100, 20, 20), b = Shape(300, 300, 20, 20);
			NTableLayout layout = new NTableLayout(m_Document);
			bool enabled = false;
			bool accepted = true;

			// The handler reads Apply's state, clicks it, then cancels. ShowDialog therefore
			// returns false, but the layout Apply ran stays: a at 0,0 and b stacked under it at
			// 0,20.
			WithForms(() => accepted = layout.ShowDialog(List(a, b)), form =>
			{
				Button apply = FindButton(form, "Apply");
				enabled = apply.Enabled;
				apply.PerformClick();
				form.DialogResult = DialogResult.Cancel;
			});

			Assert.True(enabled);
			Assert.False(accepted);
			AssertAt(a, 0, 0);
			AssertAt(b, 0, 20);
		}

		[Fact]
		public void ItemLayoutEditorHandsBackAnEditedCopyOnOk()
		{
			NItemLayout itemLayout = new NTableLayout(m_Document).ItemLayout;
			itemLayout.MaxColumnCount = 7;
			// The editor is found through TypeDescriptor and called with no context or service
			// provider.
			UITypeEditor editor = (UITypeEditor)TypeDescriptor.GetEditor(itemLayout, typeof(UITypeEditor));
			object accepted = null, cancelled = null;

			WithForms(() => accepted = editor.EditValue(null, null, itemLayout), form => FindButton(form, "OK").PerformClick());
			WithForms(() => cancelled = editor.EditValue(null, null, itemLayout), form => FindButton(form, "Cancel").PerformClick());

			// OK returns a new, edited copy carrying MaxColumnCount 7. Cancel returns the very
			// instance passed in.
			Assert.NotSame(itemLayout, accepted);
			Assert.Equal(7u, ((NItemLayout)accepted).MaxColumnCount);
			Assert.Same(itemLayout, cancelled);
		}
		#endregion

		#region Failures
		[Fact]
		public void NothingToLayOutReturnsFalse()
		{
			NShape fixedShape = Shape(10, 10, 20, 20), free = Shape(90, 90, 20, 20);
			// Locking horizontal movement makes this shape unusable, and the only other node is a
			// connector, which layouts skip. That list and an empty one must both return false for
			// every layout.
			fixedShape.Protection = NAbilities.MoveX;
			NNodeList nodes = List(fixedShape, Connect(fixedShape, free));
			NLayout[] layouts = { new NTreeLayout(m_Document), new NTableLayout(m_Document), new NForceDirectedLayout(m_Document) };

			foreach (NLayout layout in layouts)
			{
				Assert.False(layout.Layout(nodes));
				Assert.False(layout.Layout(new NNodeList()));
			}
			AssertAt(fixedShape, 10, 10);
			// CanLayout refuses a null list by throwing ArgumentNullException.
			Assert.Throws<ArgumentNullException>(() => layouts[0].CanLayout(null));
		}

		class NFailingShape : NShape
		{
			/// <summary>
			/// The Bounds setter throws on any write, so a layout fails when it reaches this shape.
			/// </summary>
			public NFailingShape(float x, float y) : base(x, y, 20, 20) { }
			public override NRectangleF Bounds
			{
				get { return base.Bounds; }
				set { throw new InvalidOperationException("locked"); }
			}
		}

		[Fact]
		public void AFailureRollsTheBoundsBack()
		{
			NShape a = Shape(100, 100, 20, 20);
			NShape failing = new NFailingShape(300, 300);
			m_Document.ActiveLayer.AddChild(failing);
			NTableLayout layout = new NTableLayout(m_Document);
			string message = null;
			bool result = true;

			// The handler records the error form's title and control count, then closes it. The
			// test needs only proof that a form appeared, plus a false result and a restored to
			// where it started.
			WithForms(() => result = layout.Layout(List(a, failing)), form =>
			{
				message = form.Text + " " + form.Controls.Count;
				form.Close();
			});

			Assert.False(result);
			Assert.NotNull(message);
			AssertAt(a, 100, 100);
		}
		#endregion
	}

	public class LicenceTests
	{
		[Fact]
		public void LayoutsAreRefusedWithoutALicence()
		{
			// No grant is held here, so each layout constructor throws LicenseException, with a
			// document or without one.
			Assert.Throws<LicenseException>(() => new NTreeLayout());
			Assert.Throws<LicenseException>(() => new NTableLayout(new NDocument()));
			Assert.Throws<LicenseException>(() => new NForceDirectedLayout(new NDocument()));
		}
	}
}
