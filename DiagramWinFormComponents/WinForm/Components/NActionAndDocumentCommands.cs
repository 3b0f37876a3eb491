using System;
using Nevron.Diagram;
using Nevron.Diagram.WinForm;
using Nevron.Dom;
using Nevron.GraphicsCore;
using Nevron.UI;
using Nevron.UI.WinForm.Controls;


namespace Nevron.Diagram.WinForm.Components
{
	#region NNudgeTopCommand

	/// <summary>
	/// Nevron Diagram command for the Nudge Top operation.
	/// </summary>
	public class NNudgeTopCommand : NBatchButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public NNudgeTopCommand() : base((int) NDiagramCommandRange.PredefinedRange,
										 (int) NDiagramCommandId.NudgeTop,
										 "Nudge top", "Nudge top")
		{
		}

		#endregion

		#region Overridden Methods

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			// Execute can be invoked without a bound commander; the command then does nothing.
			if (this.m_Commander == null)
				return;

			NDrawingDocument dd = this.m_Commander.Document;
			NDrawingView view = this.m_Commander.m_View;
			if (dd == null || view == null)
				return;
			
			// The nudge setting is in device units, so dividing by the view's scene-to-device
			// scale gives scene units; at a scale of 2 a setting of 4 moves the selection 2 scene
			// units. A scale of zero would make this infinite.
			float dy = dd.Settings.NudgeTop / view.SceneScaleToDeviceY;
			
			// Moves the whole selection north by dy in one batch; the two false flags are passed
			// through unchanged to the batch translator.
			view.Selection.BatchTranslate.Translate(CompassDirection.N, dy, false, false);
			// Refreshes every view of the document, since the same shapes may be shown in views
			// other than this one.
			dd.SmartRefreshAllViews();
		}

		/// <summary>
		/// Determines whether the command is enabled
		/// </summary>
		/// <returns>True if the command is enabled, false otherwise.</returns>
		protected override bool IsEnabled()
		{
			// Unlike Execute, this check dereferences the commander, view and document without null
			// tests, so it relies on the base class calling it only once they exist.
			NDrawingView view = this.m_Commander.m_View;
			NDrawingDocument dd = this.m_Commander.Document;
			// Enabling is tested with the NudgeTop setting and an offset of (0, -dy), the same
			// move that Execute makes north.
			float dy = dd.Settings.NudgeTop / view.SceneScaleToDeviceY;
			
			// Asks the batch translator whether the whole selection may move; any shape whose
			// permissions forbid it can disable the command.
			return view.Selection.BatchTranslate.CanTranslate(0, -dy, false, false);
		}

		#endregion
	}

	#endregion

	#region NReflexCommand

	/// <summary>
	/// Nevron Diagram command for the Reflex operation.
	/// </summary>
	public class NReflexCommand : NDiagramButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public NReflexCommand() : base((int) NDiagramCommandRange.PredefinedRange,
								  (int) NDiagramCommandId.Reflex,
								  "Reflex", "Reflex")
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
				// Without a commander or view there is no selection to inspect, so the command reports
				// disabled rather than throwing.
				if (this.m_Commander == null || this.m_Commander.m_View == null)
					return false;

				return this.m_Commander.m_View.Selection.BatchAction.CanReflex();
			}
		}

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

			// The batch action returns a transaction result instead of applying side effects
			// itself; the view must process it for the change to be committed or reported.
			NTransactionResult tr = view.Selection.BatchAction.Reflex(false);
			// Processing the result is what refreshes the view and records the operation, so it
			// must follow every batch action.
			view.ProcessTransactionResult(tr);			
		}

		#endregion
	}

	#endregion

	#region NRerouteCommand

	/// <summary>
	/// Nevron Diagram command for the Reroute operation.
	/// </summary>
	public class NRerouteCommand : NDiagramButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public NRerouteCommand() : base((int) NDiagramCommandRange.PredefinedRange,
										(int) NDiagramCommandId.Reroute,
										 "Reroute", "Reroute")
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
				if (this.m_Commander == null || this.m_Commander.m_View == null)
					return false;

				return this.m_Commander.m_View.Selection.BatchAction.CanReroute();
			}
		}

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

			// Reroutes the selected connectors in one transaction.
			NTransactionResult tr = view.Selection.BatchAction.Reroute(false);
			view.ProcessTransactionResult(tr);			
		}

		#endregion
	}

	#endregion

	#region NReverseCommand

	/// <summary>
	/// Nevron Diagram command for the Reverse operation.
	/// </summary>
	public class NReverseCommand : NDiagramButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public NReverseCommand() : base((int) NDiagramCommandRange.PredefinedRange,
									  (int) NDiagramCommandId.Reverse,
									  "Reverse", "Reverse")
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
				if (this.m_Commander == null || this.m_Commander.m_View == null)
					return false;

				return this.m_Commander.m_View.Selection.BatchAction.CanReverse();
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
			if (view == null)
				return;

			// Only the view is needed here, so no document check is made before reversing.
			NTransactionResult tr = view.Selection.BatchAction.Reverse(false);
			view.ProcessTransactionResult(tr);			
		}

		#endregion
	}

	#endregion

	#region NRotateLeftCommand

	/// <summary>
	/// Nevron Diagram command for the Rotate Left operation.
	/// </summary>
	public class NRotateLeftCommand : NBatchButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public NRotateLeftCommand() : 
			base(
				(int) NDiagramCommandRange.PredefinedRange,
				(int) NDiagramCommandId.RotateCCW,
				"Rotate left", "Rotate left",
				new NShortcut(System.Windows.Forms.Keys.L, System.Windows.Forms.Keys.Control)
			)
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
			NDrawingDocument dd = this.m_Commander.Document;
			if (view == null || dd == null)
				return;

			// Rotation left is the negative of the document's rotation step; for a step of 90 the
			// selection turns by -90.
			NTransactionResult tr = view.Selection.BatchTransform.Rotate(-dd.Settings.RotationStep, false);
			view.ProcessTransactionResult(tr);			
		}

		/// <summary>
		/// Determines whether the command is enabled
		/// </summary>
		/// <returns>True if the command is enabled, false otherwise.</returns>
		protected override bool IsEnabled()
		{
			NDrawingView view = this.m_Commander.m_View;
			NDrawingDocument dd = this.m_Commander.Document;
			// Uses the same negated step as Execute so the enabled state matches what will
			// actually run.
			return view.Selection.BatchTransform.CanRotate(-dd.Settings.RotationStep, false);
		}

		#endregion
	}

	#endregion

	#region NRotateRightCommand

	/// <summary>
	/// Nevron Diagram command for the Rotate Right operation.
	/// </summary>
	public class NRotateRightCommand : NBatchButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public NRotateRightCommand() : 
			base(
				(int) NDiagramCommandRange.PredefinedRange,
				(int) NDiagramCommandId.RotateCW,
				"Rotate right", "Rotate right",
				new NShortcut(System.Windows.Forms.Keys.R, System.Windows.Forms.Keys.Control)
			)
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
			NDrawingDocument dd = this.m_Commander.Document;
			if (view == null || dd == null)
				return;

			// A positive rotation step turns the selection right; this mirrors the rotate-left
			// command's negated value.
			NTransactionResult tr = view.Selection.BatchTransform.Rotate(dd.Settings.RotationStep, false);
			view.ProcessTransactionResult(tr);			
		}

		/// <summary>
		/// Determines whether the command is enabled
		/// </summary>
		/// <returns>True if the command is enabled, false otherwise.</returns>
		protected override bool IsEnabled()
		{
			NDrawingView view = this.m_Commander.m_View;
			NDrawingDocument dd = this.m_Commander.Document;
			return view.Selection.BatchTransform.CanRotate(dd.Settings.RotationStep, false);
		}

		#endregion
	}

	#endregion

	#region NSendBackwardCommand

	/// <summary>
	/// Nevron Diagram command for send back backward operation.
	/// </summary>
	public class NSendBackwardCommand : NBatchButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public NSendBackwardCommand() : base((int) NDiagramCommandRange.PredefinedRange,
											 (int) NDiagramCommandId.SendBackward,
											 "Send backward", "Send backward")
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

			NTransactionResult tr = view.Selection.BatchReorder.SendBackward(false);
			view.ProcessTransactionResult(tr);			
		}

		/// <summary>
		/// Determines whether the command is enabled
		/// </summary>
		/// <returns>True if the command is enabled, false otherwise.</returns>
		protected override bool IsEnabled()
		{
			NDrawingView view = this.m_Commander.m_View;
			return view.Selection.BatchReorder.CanSendBackward(false);
		}

		#endregion
	}

	#endregion

	#region NSendToBackCommand

	/// <summary>
	/// Nevron Diagram command for send back to back operation.
	/// </summary>
	public class NSendToBackCommand : NBatchButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public NSendToBackCommand() : base((int) NDiagramCommandRange.PredefinedRange,
										   (int) NDiagramCommandId.SendToBack,
										   "Send to back", "Send to back")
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

			NTransactionResult tr = view.Selection.BatchReorder.SendToBack(false);
			view.ProcessTransactionResult(tr);			
		}

		/// <summary>
		/// Determines whether the command is enabled
		/// </summary>
		/// <returns>True if the command is enabled, false otherwise.</returns>
		protected override bool IsEnabled()
		{
			NDrawingView view = this.m_Commander.m_View;
			// Enabling reuses CanSendBackward rather than a send-to-back check, so the button
			// follows the one-step backward rule.
			return view.Selection.BatchReorder.CanSendBackward(false);
		}

		#endregion
	}

	#endregion

	#region NUngroupCommand

	/// <summary>
	/// Nevron Diagram command for the Ungroup operation.
	/// </summary>
	public class NUngroupCommand : NDiagramButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public NUngroupCommand() : 
			base(
				(int) NDiagramCommandRange.PredefinedRange,
				(int) NDiagramCommandId.Ungroup,
				"Ungroup", "Ungroup",
				new NShortcut(System.Windows.Forms.Keys.U, System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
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

				// Ungrouping places the resulting nodes in the active layer, so a missing layer
				// disables the command.
				return view.Selection.BatchUngroup.CanUngroup(dd.ActiveLayer, false);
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
			// Ungroup reports the nodes it produced through the out parameter so they can be
			// selected afterwards.
			NTransactionResult tr = view.Selection.BatchUngroup.Ungroup(dd.ActiveLayer, false, out lResultNodes);
			// The result list can be null when nothing was ungrouped; selecting it is skipped
			// then.
			if (lResultNodes != null)
				view.Selection.SingleSelect(lResultNodes);

			// The selection is changed before the transaction is processed, so the refresh shows
			// the ungrouped nodes selected.
			view.ProcessTransactionResult(tr);			
		}

		#endregion
	}

	#endregion

	#region NUpdateModelBoundsCommand

	/// <summary>
	/// Nevron Diagram command for the Update Model Bounds operation.
	/// </summary>
	public class NUpdateModelBoundsCommand : NDiagramButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public NUpdateModelBoundsCommand() : base((int) NDiagramCommandRange.PredefinedRange,
												  (int) NDiagramCommandId.UpdateModelBounds,
												  "Update model bounds", "Update model bounds")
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
				if (this.m_Commander == null || this.m_Commander.m_View == null)
					return false;

				return this.m_Commander.m_View.Selection.BatchAction.CanUpdateModelBounds();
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
			if (view == null)
				return;

			// Recomputes model bounds for the selected shapes as one transaction.
			NTransactionResult tr = view.Selection.BatchAction.UpdateModelBounds(false);
			view.ProcessTransactionResult(tr);			
		}

		#endregion
	}

	#endregion

	#region NDocumentBackgroundCommand

	/// <summary>
	/// Document Background command.
	/// </summary>
	public class NDocumentBackgroundCommand : NDiagramButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public NDocumentBackgroundCommand() : base((int)NDiagramCommandRange.DocumentRange,
												   (int)NDiagramCommandId.DocumentBackground,
														"Background...", "Background")
		{
		}

		#endregion

		#region Command

		/// <summary>
		/// Determines if the command is enabled.
		/// </summary>
		public override bool Enabled
		{
			get
			{
				if (this.m_Commander == null || this.m_Commander.Document == null)
					return false;

				return true;
			}
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NDrawingDocument dd = this.m_Commander.Document;
			if (dd == null)
				return;

			NBackgroundStyle bgStyle;
			// The editor returns false when the dialog is cancelled; the document's background is
			// replaced only on confirmation.
			if (Nevron.Editors.NBackgroundStyleTypeEditor.Edit(dd.BackgroundStyle, out bgStyle))
				dd.BackgroundStyle = bgStyle;
		}

		#endregion
	}

	#endregion

	#region NDocumentLayersCommand

	/// <summary>
	/// Document Layers command.
	/// </summary>
	public class NDocumentLayersCommand : NDiagramButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public NDocumentLayersCommand() : base((int) NDiagramCommandRange.DocumentRange,
											   (int) NDiagramCommandId.DocumentLayers,
											   "Layers...", "Layers")
		{
		}

		#endregion

		#region Command

		/// <summary>
		/// Determines if the command is enabled.
		/// </summary>
		public override bool Enabled
		{
			get
			{
				if (this.m_Commander == null || this.m_Commander.Document == null)
					return false;

				return true;
			}
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NDrawingDocument dd = this.m_Commander.Document;
			if (dd == null)
				return;

			// The container editor edits the layers collection in place, so no result needs to be
			// assigned back.
			Editors.NDiagramElementContainerTypeEditor.Edit(dd.Layers);
		}

		#endregion
	}

	#endregion

	#region NDocumentStyleSheetsCommand

	/// <summary>
	/// Document Style Sheets command.
	/// </summary>
	public class NDocumentStyleSheetsCommand : NDiagramButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public NDocumentStyleSheetsCommand() : base((int) NDiagramCommandRange.DocumentRange,
												    (int) NDiagramCommandId.DocumentStyleSheets,
														"Style sheets...", "Style sheets")
		{
		}

		#endregion

		#region Command

		/// <summary>
		/// Determines if the command is enabled.
		/// </summary>
		public override bool Enabled
		{
			get
			{
				if (this.m_Commander == null || this.m_Commander.Document == null)
					return false;

				return true;
			}
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NDrawingDocument dd = this.m_Commander.Document;
			if (dd == null)
				return;

			// Style sheets are edited in place through the same container editor as layers.
			Editors.NDiagramElementContainerTypeEditor.Edit(dd.StyleSheets);
		}

		#endregion
	}

	#endregion
}
