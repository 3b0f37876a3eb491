using System;
using Nevron.Diagram;
using Nevron.Diagram.WinForm;
using Nevron.Dom;
using Nevron.GraphicsCore;
using Nevron.UI;
using Nevron.UI.WinForm.Controls;


namespace Nevron.Diagram.WinForm.Components
{
	#region NFlipHorizontalCommand

	/// <summary>
	/// Nevron Diagram command for the Flip Horizontal operation.
	/// </summary>
	public class NFlipHorizontalCommand : NBatchButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public NFlipHorizontalCommand() : base((int) NDiagramCommandRange.PredefinedRange,
											   (int) NDiagramCommandId.FlipHorizontal,
											   "Flip horizontally", "Flip horizontally")
		{
		}

		#endregion

		#region Overridden Methods

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
				return;

			// Mirrors the selection around its vertical axis in one transaction.
			NTransactionResult tr = view.Selection.BatchTransform.FlipHorizontally(false);
			view.ProcessTransactionResult(tr);			
		}

		/// <summary>
		/// Determines whether the command is enabled
		/// </summary>
		/// <returns>True if the command is enabled, false otherwise.</returns>
		protected override bool IsEnabled()
		{
			NDrawingView view = this.m_Commander.m_View;
			return view.Selection.BatchTransform.CanFlipHorizontally(false);
		}

		#endregion
	}

	#endregion

	#region NFlipVerticalCommand

	/// <summary>
	/// Nevron Diagram command for the Flip Vertical operation.
	/// </summary>
	public class NFlipVerticalCommand : NBatchButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public NFlipVerticalCommand() : base((int) NDiagramCommandRange.PredefinedRange,
											 (int) NDiagramCommandId.FlipVertical,
											 "Flip vertically", "Flip vertically")
		{
		}

		#endregion

		#region Overridden Methods

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
				return;

			// Mirrors the selection around its horizontal axis in one transaction.
			NTransactionResult tr = view.Selection.BatchTransform.FlipVertically(false);
			view.ProcessTransactionResult(tr);			
		}

		/// <summary>
		/// Determines whether the command is enabled
		/// </summary>
		/// <returns>True if the command is enabled, false otherwise.</returns>
		protected override bool IsEnabled()
		{
			NDrawingView view = this.m_Commander.m_View;
			return view.Selection.BatchTransform.CanFlipVertically(false);
		}

		#endregion
	}

	#endregion

	#region NBringToFrontCommand

	/// <summary>
	/// Nevron Diagram command for bring to front operation.
	/// </summary>
	public class NBringToFrontCommand : NBatchButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public NBringToFrontCommand() : base((int) NDiagramCommandRange.PredefinedRange,
											 (int) NDiagramCommandId.BringToFront,
											 "Bring to front", "Bring to front")
		{
		}

		#endregion

		#region Overridden Methods

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
				return;

			NTransactionResult tr = view.Selection.BatchReorder.BringToFront(false);
			view.ProcessTransactionResult(tr);			
		}

		/// <summary>
		/// Determines whether the command is enabled
		/// </summary>
		/// <returns>True if the command is enabled, false otherwise.</returns>
		protected override bool IsEnabled()
		{
			NDrawingView view = this.m_Commander.m_View;
			// As with send to back, enabling follows the one-step rule: the selection can come
			// to the front when it can come forward.
			return view.Selection.BatchReorder.CanBringForward(false);
		}

		#endregion
	}

	#endregion

	#region NBringForwardCommand

	/// <summary>
	/// Nevron Diagram command for bring forward operation.
	/// </summary>
	public class NBringForwardCommand : NBatchButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public NBringForwardCommand() : base((int) NDiagramCommandRange.PredefinedRange,
											 (int) NDiagramCommandId.BringForward,
											 "Bring forward", "Bring forward")
		{
		}

		#endregion

		#region Overridden Methods

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
				return;

			NTransactionResult tr = view.Selection.BatchReorder.BringForward(false);
			view.ProcessTransactionResult(tr);			
		}

		/// <summary>
		/// Determines whether the command is enabled
		/// </summary>
		/// <returns>True if the command is enabled, false otherwise.</returns>
		protected override bool IsEnabled()
		{
			NDrawingView view = this.m_Commander.m_View;
			return view.Selection.BatchReorder.CanBringForward(false);
		}

		#endregion
	}

	#endregion

	#region NGroupCommand

	/// <summary>
	/// Nevron Diagram command for the Group operation.
	/// </summary>
	public class NGroupCommand : NDiagramButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public NGroupCommand() : 
			base(
				(int) NDiagramCommandRange.PredefinedRange,
				(int) NDiagramCommandId.Group,
				"Group", "Group",
				new NShortcut(System.Windows.Forms.Keys.G, System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
			)			  
		{
		}

		#endregion

		#region Public overrides

		/// <summary>
		/// Determines whether this command is enabled.
		/// </summary>
		public override bool Enabled
		{
			get
			{
				if (this.m_Commander == null)
					return false;
									
				NDrawingView view = this.m_Commander.m_View;
				NDrawingDocument dd = this.m_Commander.Document;
				if (view == null || dd == null || dd.ActiveLayer == null)
					return false;

				// The new group is placed in the active layer, so a missing layer disables the
				// command.
				return view.Selection.BatchGroup.CanGroup(dd.ActiveLayer, false);
			}
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NDrawingView view = this.m_Commander.m_View;
			NDrawingDocument dd = this.m_Commander.Document;
			if (view == null || dd == null || dd.ActiveLayer == null)
				return;

			NGroup group;
			NTransactionResult tr = view.Selection.BatchGroup.Group(dd.ActiveLayer, false, out group);
			// The new group is selected, as ungroup selects the nodes it produced.
			if (group != null)
				view.Selection.SingleSelect(group);

			view.ProcessTransactionResult(tr);			
		}

		#endregion
	}

	#endregion

	#region NComposeCommand

	/// <summary>
	/// Nevron Diagram command for the Compose operation.
	/// </summary>
	public class NComposeCommand : NDiagramButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public NComposeCommand() : base((int) NDiagramCommandRange.PredefinedRange,
										(int) NDiagramCommandId.Compose,
										"Compose", "Compose")
		{
		}

		#endregion

		#region Public overrides

		/// <summary>
		/// Determines whether this command is enabled.
		/// </summary>
		public override bool Enabled
		{
			get
			{
				if (this.m_Commander == null)
					return false;
									
				NDrawingView view = this.m_Commander.m_View;
				NDrawingDocument dd = this.m_Commander.Document;
				if (view == null || dd == null || dd.ActiveLayer == null)
					return false;

				return view.Selection.BatchCompose.CanCompose(dd.ActiveLayer, false);
			}
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NDrawingView view = this.m_Commander.m_View;
			NDrawingDocument dd = this.m_Commander.Document;
			if (view == null || dd == null || dd.ActiveLayer == null)
				return;

			NCompositeShape composite;
			NTransactionResult tr = view.Selection.BatchCompose.Compose(dd.ActiveLayer, false, out composite);
			// The composite shape replaces the composed shapes, so it becomes the selection.
			if (composite != null)
				view.Selection.SingleSelect(composite);

			view.ProcessTransactionResult(tr);			
		}

		#endregion
	}

	#endregion

	#region NDecomposeCommand

	/// <summary>
	/// Nevron Diagram command for the Decompose operation.
	/// </summary>
	public class NDecomposeCommand : NDiagramButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public NDecomposeCommand() : base((int) NDiagramCommandRange.PredefinedRange,
										  (int) NDiagramCommandId.Decompose,
										  "Decompose", "Decompose")
		{
		}

		#endregion

		#region Public overrides

		/// <summary>
		/// Determines whether this command is enabled.
		/// </summary>
		public override bool Enabled
		{
			get
			{
				if (this.m_Commander == null)
					return false;
									
				NDrawingView view = this.m_Commander.m_View;
				NDrawingDocument dd = this.m_Commander.Document;
				if (view == null || dd == null || dd.ActiveLayer == null)
					return false;

				return view.Selection.BatchDecompose.CanDecompose(dd.ActiveLayer, false);
			}
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NDrawingView view = this.m_Commander.m_View;
			NDrawingDocument dd = this.m_Commander.Document;
			if (view == null || dd == null || dd.ActiveLayer == null)
				return;

			NNodeList lResultNodes;
			NTransactionResult tr = view.Selection.BatchDecompose.Decompose(dd.ActiveLayer, false, out lResultNodes);
			// The shapes taken out of the composite are selected, as ungroup does.
			if (lResultNodes != null)
				view.Selection.SingleSelect(lResultNodes);

			view.ProcessTransactionResult(tr);			
		}

		#endregion
	}

	#endregion

	#region NNudgeLeftCommand

	/// <summary>
	/// Nevron Diagram command for the Nudge Left operation.
	/// </summary>
	public class NNudgeLeftCommand : NBatchButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public NNudgeLeftCommand() : base((int) NDiagramCommandRange.PredefinedRange,
										  (int) NDiagramCommandId.NudgeLeft,
										  "Nudge left", "Nudge left")
		{
		}

		#endregion

		#region Overridden Methods

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NDrawingDocument dd = this.m_Commander.Document;
			NDrawingView view = this.m_Commander.m_View;
			if (dd == null || view == null)
				return;
			
			// The nudge setting is in device units; dividing by the scale gives scene units.
			float dx = dd.Settings.NudgeLeft / view.SceneScaleToDeviceX;
			
			view.Selection.BatchTranslate.Translate(CompassDirection.W, dx, false, false);
			dd.SmartRefreshAllViews();
		}

		/// <summary>
		/// Determines whether the command is enabled
		/// </summary>
		/// <returns>True if the command is enabled, false otherwise.</returns>
		protected override bool IsEnabled()
		{
			NDrawingView view = this.m_Commander.m_View;
			NDrawingDocument dd = this.m_Commander.Document;
			float dx = dd.Settings.NudgeLeft / view.SceneScaleToDeviceX;
			
			return view.Selection.BatchTranslate.CanTranslate(-dx, 0, false, false);
		}

		#endregion
	}

	#endregion

	#region NNudgeRightCommand

	/// <summary>
	/// Nevron Diagram command for the Nudge Right operation.
	/// </summary>
	public class NNudgeRightCommand : NBatchButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public NNudgeRightCommand() : base((int) NDiagramCommandRange.PredefinedRange,
										   (int) NDiagramCommandId.NudgeRight,
										   "Nudge right", "Nudge right")
		{
		}

		#endregion

		#region Overridden Methods

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NDrawingDocument dd = this.m_Commander.Document;
			NDrawingView view = this.m_Commander.m_View;
			if (dd == null || view == null)
				return;
			
			float dx = dd.Settings.NudgeRight / view.SceneScaleToDeviceX;
			
			view.Selection.BatchTranslate.Translate(CompassDirection.E, dx, false, false);
			dd.SmartRefreshAllViews();
		}

		/// <summary>
		/// Determines whether the command is enabled
		/// </summary>
		/// <returns>True if the command is enabled, false otherwise.</returns>
		protected override bool IsEnabled()
		{
			NDrawingView view = this.m_Commander.m_View;
			NDrawingDocument dd = this.m_Commander.Document;
			float dx = dd.Settings.NudgeRight / view.SceneScaleToDeviceX;
			
			return view.Selection.BatchTranslate.CanTranslate(dx, 0, false, false);
		}

		#endregion
	}

	#endregion

	#region NNudgeBottomCommand

	/// <summary>
	/// Nevron Diagram command for the Nudge Bottom operation.
	/// </summary>
	public class NNudgeBottomCommand : NBatchButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public NNudgeBottomCommand() : base((int) NDiagramCommandRange.PredefinedRange,
											(int) NDiagramCommandId.NudgeBottom,
											"Nudge bottom", "Nudge bottom")
		{
		}

		#endregion

		#region Overridden Methods

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NDrawingDocument dd = this.m_Commander.Document;
			NDrawingView view = this.m_Commander.m_View;
			if (dd == null || view == null)
				return;
			
			float dy = dd.Settings.NudgeBottom / view.SceneScaleToDeviceY;
			
			view.Selection.BatchTranslate.Translate(CompassDirection.S, dy, false, false);
			dd.SmartRefreshAllViews();
		}

		/// <summary>
		/// Determines whether the command is enabled
		/// </summary>
		/// <returns>True if the command is enabled, false otherwise.</returns>
		protected override bool IsEnabled()
		{
			NDrawingView view = this.m_Commander.m_View;
			NDrawingDocument dd = this.m_Commander.Document;
			float dy = dd.Settings.NudgeBottom / view.SceneScaleToDeviceY;
			
			return view.Selection.BatchTranslate.CanTranslate(0, dy, false, false);
		}

		#endregion
	}

	#endregion
}
