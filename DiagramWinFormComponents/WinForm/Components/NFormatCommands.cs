/*
 * Format commands that change the text alignment, font emphasis and visual styles of the
 * selection's anchor object through a batch. Nine are check buttons whose Checked state is read
 * from the anchor's composed text style. The other ten open a type editor seeded from the anchor
 * and apply the edited value only when the editor returns true. Every change goes through an
 * NBatchFormat or NBatchAction obtained from a commander helper, and each NTransactionResult is
 * handed to the view. For all but the interaction style command, Enabled needs only a commander
 * with a document, not a selection.
 */
using Nevron.Diagram.Batches;
using Nevron.Diagram.Editors;
using Nevron.Diagram.Templates;
using Nevron.Editors;
using Nevron.GraphicsCore;
using Nevron.UI;
using Nevron.UI.WinForm.Docking;

namespace Nevron.Diagram.WinForm.Components
{
	#region NAlignTextBottomCommand

	/// <summary>
	/// A check button whose state and action concern only vertical text alignment; Checked reads
	/// VertAlign and Execute sets VertAlign.Bottom.
	/// </summary>
	public class NAlignTextBottomCommand : NDiagramCheckButtonCommand
	{
		#region Constructors

		public NAlignTextBottomCommand()
			: base((int)DiagramCommandRange.Format, (int)DiagramCommand.AlignTextBottom, "Align text bottom", "Align text bottom")
		{
		}

		#endregion

		#region Public Overridden Properties

		public override bool Enabled
		{
			get
			{
				if (m_Commander == null || m_Commander.Document == null)
					return false;

				return true;
			}
		}

		/// <summary>
		/// Checked is false rather than throwing when there is no commander, no anchor styleable,
		/// or no composed text style, so an empty selection shows the button unchecked.
		/// </summary>
		public override bool Checked
		{
			get
			{
				if (m_Commander == null)
					return false;

				INStyleable styleable = m_Commander.GetAnchorStyleable();
				if (styleable == null)
					return false;

				NTextStyle textStyle = styleable.ComposeTextStyle();
				if (textStyle == null)
					return false;

				// Only the anchor is tested. With several shapes selected and only the anchor
				// bottom-aligned, the button still shows as checked.
				return textStyle.StringFormatStyle.VertAlign == VertAlign.Bottom;
			}
		}

		#endregion

		#region Public Overridden Methods

		public override void Execute()
		{
			if (m_Commander == null)
				return;

			// get the batch format

			NBatchFormat batchFormat;
			INStyleable formatted;

			if (!m_Commander.GetAnchorStyleableAndBatchFormat(out formatted, out batchFormat))
				return;

			// This is not a toggle: clicking while already checked applies VertAlign.Bottom again
			// instead of clearing it.
			NTransactionResult result = batchFormat.AlignTextVertically(VertAlign.Bottom, false);

			m_Commander.View.ProcessTransactionResult(result);
		}

		#endregion
	}
	#endregion

	#region NAlignTextCenterCommand

	/// <summary>
	/// Checks and sets HorzAlign.Center, meaning horizontal centring; the vertical counterpart is
	/// NAlignTextMiddleCommand.
	/// </summary>
	public class NAlignTextCenterCommand : NDiagramCheckButtonCommand
	{
		#region Constructors

		public NAlignTextCenterCommand()
			: base((int)DiagramCommandRange.Format, (int)DiagramCommand.AlignTextCenter, "Align text center", "Align text center")
		{
		}

		#endregion

		#region Public Overridden Properties

		public override bool Enabled
		{
			get
			{
				if (m_Commander == null || m_Commander.Document == null)
					return false;

				return true;
			}
		}

		public override bool Checked
		{
			get
			{
				if (m_Commander == null)
					return false;

				INStyleable styleable = m_Commander.GetAnchorStyleable();
				if (styleable == null)
					return false;

				NTextStyle textStyle = styleable.ComposeTextStyle();
				if (textStyle == null)
					return false;

				// Compares HorzAlign only, so the vertical alignment has no effect on this
				// button's state.
				return textStyle.StringFormatStyle.HorzAlign == HorzAlign.Center;
			}
		}

		#endregion

		#region Public Overridden Methods

		public override void Execute()
		{
			if (m_Commander == null)
				return;

			// get the batch format

			NBatchFormat batchFormat;
			INStyleable formatted;

			if (!m_Commander.GetAnchorStyleableAndBatchFormat(out formatted, out batchFormat))
				return;

			// Always sets the horizontal value and never toggles. The left, center and right
			// buttons write the same property, so at most one of them can show as checked at a
			// time.
			NTransactionResult result = batchFormat.AlignTextHorizontally(HorzAlign.Center, false);

			m_Commander.View.ProcessTransactionResult(result);
		}

		#endregion
	}
	#endregion

	#region NAlignTextLeftCommand

	/// <summary>
	/// Horizontal alignment command that sets HorzAlign.Left and shows as checked while the
	/// anchor's composed text style has that value.
	/// </summary>
	public class NAlignTextLeftCommand : NDiagramCheckButtonCommand
	{
		#region Constructors

		public NAlignTextLeftCommand()
			: base((int)DiagramCommandRange.Format, (int)DiagramCommand.AlignTextLeft, "Align text left", "Align text left")
		{
		}

		#endregion

		#region Public Overridden Properties

		public override bool Enabled
		{
			get
			{
				if (m_Commander == null || m_Commander.Document == null)
					return false;

				return true;
			}
		}

		public override bool Checked
		{
			get
			{
				if (m_Commander == null)
					return false;

				INStyleable styleable = m_Commander.GetAnchorStyleable();
				if (styleable == null)
					return false;

				NTextStyle textStyle = styleable.ComposeTextStyle();
				if (textStyle == null)
					return false;

				return textStyle.StringFormatStyle.HorzAlign == HorzAlign.Left;
			}
		}

		#endregion

		#region Public Overridden Methods

		public override void Execute()
		{
			if (m_Commander == null)
				return;

			// get the batch format

			NBatchFormat batchFormat;
			INStyleable formatted;

			if (!m_Commander.GetAnchorStyleableAndBatchFormat(out formatted, out batchFormat))
				return;

			NTransactionResult result = batchFormat.AlignTextHorizontally(HorzAlign.Left, false);

			m_Commander.View.ProcessTransactionResult(result);
		}

		#endregion
	}
	#endregion

	#region NAlignTextMiddleCommand

	/// <summary>
	/// Vertical counterpart of NAlignTextCenterCommand: it reads and writes VertAlign.Center.
	/// </summary>
	public class NAlignTextMiddleCommand : NDiagramCheckButtonCommand
	{
		#region Constructors

		public NAlignTextMiddleCommand()
			: base((int)DiagramCommandRange.Format, (int)DiagramCommand.AlignTextMiddle, "Align text middle", "Align text middle")
		{

		}

		#endregion

		#region Public Overridden Properties

		public override bool Enabled
		{
			get
			{
				if (m_Commander == null || m_Commander.Document == null)
					return false;

				return true;
			}
		}

		public override bool Checked
		{
			get
			{
				if (m_Commander == null)
					return false;

				INStyleable styleable = m_Commander.GetAnchorStyleable();
				if (styleable == null)
					return false;

				NTextStyle textStyle = styleable.ComposeTextStyle();
				if (textStyle == null)
					return false;

				// Compares VertAlign only. An anchor whose text is both horizontally and
				// vertically centred shows this button and the center button checked together.
				return textStyle.StringFormatStyle.VertAlign == VertAlign.Center;
			}
		}

		#endregion

		#region Public Overridden Methods

		public override void Execute()
		{
			if (m_Commander == null)
				return;

			// get the batch format

			NBatchFormat batchFormat;
			INStyleable formatted;

			if (!m_Commander.GetAnchorStyleableAndBatchFormat(out formatted, out batchFormat))
				return;

			NTransactionResult result = batchFormat.AlignTextVertically(VertAlign.Center, false);

			m_Commander.View.ProcessTransactionResult(result);
		}

		#endregion
	}
	#endregion

	#region NAlignTextRightCommand

	/// <summary>
	/// Horizontal alignment command that sets HorzAlign.Right and shows as checked while the
	/// anchor's composed text style has that value.
	/// </summary>
	public class NAlignTextRightCommand : NDiagramCheckButtonCommand
	{
		#region Constructors

		public NAlignTextRightCommand()
			: base((int)DiagramCommandRange.Format, (int)DiagramCommand.AlignTextRight, "Align text right", "Align text right")
		{
		}

		#endregion

		#region Public Overridden Properties

		public override bool Enabled
		{
			get
			{
				if (m_Commander == null || m_Commander.Document == null)
					return false;

				return true;
			}
		}

		public override bool Checked
		{
			get
			{
				if (m_Commander == null)
					return false;

				INStyleable styleable = m_Commander.GetAnchorStyleable();
				if (styleable == null)
					return false;

				NTextStyle textStyle = styleable.ComposeTextStyle();
				if (textStyle == null)
					return false;

				return textStyle.StringFormatStyle.HorzAlign == HorzAlign.Right;
			}
		}

		#endregion

		#region Public Overridden Methods

		public override void Execute()
		{
			if (m_Commander == null)
				return;

			// get the batch format

			NBatchFormat batchFormat;
			INStyleable formatted;

			if (!m_Commander.GetAnchorStyleableAndBatchFormat(out formatted, out batchFormat))
				return;

			NTransactionResult result = batchFormat.AlignTextHorizontally(HorzAlign.Right, false);

			m_Commander.View.ProcessTransactionResult(result);
		}

		#endregion
	}
	#endregion

	#region NAlignTextTopCommand

	/// <summary>
	/// Vertical alignment command that sets VertAlign.Top. Top, middle and bottom share the
	/// VertAlign property, so they exclude each other.
	/// </summary>
	public class NAlignTextTopCommand : NDiagramCheckButtonCommand
	{
		#region Constructors

		public NAlignTextTopCommand()
			: base((int)DiagramCommandRange.Format, (int)DiagramCommand.AlignTextTop, "Align text top", "Align text top")
		{
		}

		#endregion

		#region Public Overridden Properties

		public override bool Enabled
		{
			get
			{
				if (m_Commander == null || m_Commander.Document == null)
					return false;

				return true;
			}
		}

		public override bool Checked
		{
			get
			{
				if (m_Commander == null)
					return false;

				INStyleable styleable = m_Commander.GetAnchorStyleable();
				if (styleable == null)
					return false;

				NTextStyle textStyle = styleable.ComposeTextStyle();
				if (textStyle == null)
					return false;

				return textStyle.StringFormatStyle.VertAlign == VertAlign.Top;
			}
		}

		#endregion

		#region Public Overridden Methods

		public override void Execute()
		{
			if (m_Commander == null)
				return;

			// get the batch format

			NBatchFormat batchFormat;
			INStyleable formatted;

			if (!m_Commander.GetAnchorStyleableAndBatchFormat(out formatted, out batchFormat))
				return;

			NTransactionResult result = batchFormat.AlignTextVertically(VertAlign.Top, false);

			m_Commander.View.ProcessTransactionResult(result);
		}

		#endregion
	}
	#endregion

	#region NChangeBridgeStyleCommand

	/// <summary>
	/// Opens the bridge style editor seeded with the anchor's composed bridge style and applies the
	/// result through the batch format.
	/// </summary>
	public class NChangeBridgeStyleCommand : NDiagramButtonCommand
	{
		#region Constructors

		public NChangeBridgeStyleCommand()
			: base((int)DiagramCommandRange.Format, (int)DiagramCommand.ChangeBridgeStyle, "Bridge style...", "Bridge style")
		{
		}

		#endregion

		#region Public Overridden Properties

		public override bool Enabled
		{
			get
			{
				if (m_Commander == null || m_Commander.Document == null)
					return false;

				return true;
			}
		}

		#endregion

		#region Public Overridden Methods

		public override void Execute()
		{
			if (m_Commander == null)
				return;

			// get the batch format

			INStyleable formatted;
			NBatchFormat batchFormat;

			if (!m_Commander.GetAnchorStyleableAndBatchFormat(out formatted, out batchFormat))
				return;

			// If no composed bridge style exists, the command ends before any dialog is shown, so
			// nothing changes.
			NBridgeStyle currentBridgeStyle = formatted.ComposeBridgeStyle();
			if (currentBridgeStyle == null)
				return;

			NBridgeStyle newBridgeStyle;

			// The last argument is true when NStyle.GetBridgeStyle returns null for the anchor. In
			// this editor the out parameter comes before that flag, unlike the fill, shadow,
			// stroke, text and interactivity editors.
			if (NBridgeStyleTypeEditor.Edit(currentBridgeStyle, out newBridgeStyle, NStyle.GetBridgeStyle(formatted) == null))
			{
				NTransactionResult result = batchFormat.ChangeBridgeStyle(newBridgeStyle, false);
				// Runs only when Edit returns true; otherwise the command ends without starting a
				// transaction.
				m_Commander.View.ProcessTransactionResult(result);
			}
		}

		#endregion
	}
	#endregion

	#region NChangeEndArrowheadStyleCommand

	/// <summary>
	/// Same flow as the start arrowhead command, but it uses the end arrowhead's compose, get and
	/// change methods; keep the two in step when editing either.
	/// </summary>
	public class NChangeEndArrowheadStyleCommand : NDiagramButtonCommand
	{
		#region Constructors

		public NChangeEndArrowheadStyleCommand()
			: base((int)DiagramCommandRange.Format, (int)DiagramCommand.ChangeEndArrowheadStyle, "End arrowhead style...", "End arrowhead style")
		{

		}

		#endregion

		#region Public Overridden Properties

		public override bool Enabled
		{
			get
			{
				if (m_Commander == null || m_Commander.Document == null)
					return false;

				return true;
			}
		}

		#endregion

		#region Public Overridden Methods

		public override void Execute()
		{
			if (m_Commander == null)
				return;

			// get the batch format

			INStyleable formatted;
			NBatchFormat batchFormat;

			if (!m_Commander.GetAnchorStyleableAndBatchFormat(out formatted, out batchFormat))
				return;

			NArrowheadStyle currentArrowhead = formatted.ComposeEndArrowheadStyle();
			if (currentArrowhead == null)
				return;

			NArrowheadStyle newArrowhead;

			// The literal true before the flag is passed in the same position by both arrowhead
			// commands; the flag is true when NStyle.GetEndArrowheadStyle returns null for the
			// anchor.
			if (NArrowheadStyleTypeEditor.Edit(currentArrowhead, out newArrowhead, true, NStyle.GetEndArrowheadStyle(formatted) == null))
			{
				NTransactionResult result = batchFormat.ChangeEndArrowheadStyle(newArrowhead, false);
				m_Commander.View.ProcessTransactionResult(result);
			}
		}

		#endregion
	}
	#endregion

	#region NChangeFillStyleCommand

	/// <summary>
	/// Fill style editor command that follows the same path as the bridge style command.
	/// </summary>
	public class NChangeFillStyleCommand : NDiagramButtonCommand
	{
		#region Constructors

		public NChangeFillStyleCommand()
			: base((int)DiagramCommandRange.Format, (int)DiagramCommand.ChangeFillStyle, "Fill style...", "Fill style")
		{

		}

		#endregion

		#region Public Overridden Properties

		public override bool Enabled
		{
			get
			{
				if (m_Commander == null || m_Commander.Document == null)
					return false;

				return true;
			}
		}

		#endregion

		#region Public Overridden Methods

		public override void Execute()
		{
			if (m_Commander == null)
				return;

			// get the batch format

			INStyleable formatted;
			NBatchFormat batchFormat;

			if (!m_Commander.GetAnchorStyleableAndBatchFormat(out formatted, out batchFormat))
				return;

			NFillStyle currentFillStyle = formatted.ComposeFillStyle();
			if (currentFillStyle == null)
				return;

			NFillStyle newFillStyle;

			// Here the flag comes second and the out parameter last; swapping the order to match
			// the arrowhead editors would not compile, because the out parameter is typed.
			if (NFillStyleTypeEditor.Edit(currentFillStyle, NStyle.GetFillStyle(formatted) == null, out newFillStyle))
			{
				NTransactionResult result = batchFormat.ChangeFillStyle(newFillStyle, false);
				m_Commander.View.ProcessTransactionResult(result);
			}
		}

		#endregion
	}
	#endregion

	#region NChangeInteractionStyleCommand

	/// <summary>
	/// The only format command that reaches the selection directly and edits an interaction style
	/// via an NBatchAction instead of a style via NBatchFormat.
	/// </summary>
	public class NChangeInteractionStyleCommand : NDiagramButtonCommand
	{
		#region Constructors

		public NChangeInteractionStyleCommand()
			: base((int)DiagramCommandRange.Format, (int)DiagramCommand.ChangeInteractionStyle, "Interaction style...", "Interaction style")
		{
		}

		#endregion

		#region Public Overridden Properties

		public override bool Enabled
		{
			get
			{
				if (m_Commander == null || m_Commander.Document == null)
					return false;

				// Enabled requires the anchor node to be an NShape, so it is false for an empty
				// selection or an anchor of another type. Unlike the null checks before it,
				// m_Commander.View is read without one.
				return m_Commander.View.Selection.AnchorNode is NShape;
			}
		}

		#endregion

		#region Public Overridden Methods

		public override void Execute()
		{
			if (m_Commander == null)
				return;

			// Both values are filled by the commander helper; if it returns false, Execute ends
			// before any dialog.
			NInteractionStyle interactionStyle;
			NBatchAction batchAction;

			// get the batch action

			if (!m_Commander.GetAnchorInteractionStyleAndBatchAction(out interactionStyle, out batchAction))
				return;

			// A fresh style is created and passed by ref; the editor fills it from the current
			// interactionStyle, and only its Mask is used afterwards.
			NInteractionStyle newInteractionStyle = new NInteractionStyle();
			if (!NInteractionStyleTypeEditor.Edit(interactionStyle, ref newInteractionStyle))
				return;

			// Only the Mask of the edited style reaches ChangeInteractionStyle, so any other state
			// the editor sets on newInteractionStyle is discarded.
			NTransactionResult result = batchAction.ChangeInteractionStyle(newInteractionStyle.Mask, false);
			m_Commander.View.ProcessTransactionResult(result);
		}

		#endregion
	}
	#endregion

	#region NChangeInteractivityStyleCommand

	/// <summary>
	/// Edits the anchor's composed interactivity style and applies it through the batch format,
	/// like the fill command.
	/// </summary>
	public class NChangeInteractivityStyleCommand : NDiagramButtonCommand
	{
		#region Constructors

		public NChangeInteractivityStyleCommand()
			: base((int)DiagramCommandRange.Format, (int)DiagramCommand.ChangeInteractivityStyle, "Interactivity style...", "Interactivity style")
		{
		}

		#endregion

		#region Public Overridden Properties

		public override bool Enabled
		{
			get
			{
				if (m_Commander == null || m_Commander.Document == null)
					return false;

				return true;
			}
		}

		#endregion

		#region Public Overridden Methods

		public override void Execute()
		{
			if (m_Commander == null)
				return;

			// get the batch format

			INStyleable formatted;
			NBatchFormat batchFormat;

			if (!m_Commander.GetAnchorStyleableAndBatchFormat(out formatted, out batchFormat))
				return;

			NInteractivityStyle currentInteractivityStyle = formatted.ComposeInteractivityStyle();
			if (currentInteractivityStyle == null)
				return;

			NInteractivityStyle newInteractivityStyle;

			// The flag is true when NStyle.GetInteractivityStyle returns null for the anchor; the
			// change is applied only if Edit returns true.
			if (NInteractivityStyleTypeEditor.Edit(currentInteractivityStyle, NStyle.GetInteractivityStyle(formatted) == null, out newInteractivityStyle))
			{
				NTransactionResult result = batchFormat.ChangeInteractivityStyle(newInteractivityStyle, false);
				m_Commander.View.ProcessTransactionResult(result);
			}
		}

		#endregion
	}
	#endregion

	#region NChangeProtectionCommand

	/// <summary>
	/// Edits protection, which is a pair of NAbilities values rather than a style, and applies it
	/// through an NBatchAction.
	/// </summary>
	public class NChangeProtectionCommand : NDiagramButtonCommand
	{
		#region Constructors

		public NChangeProtectionCommand()
			: base((int)DiagramCommandRange.Format, (int)DiagramCommand.ChangeProtection, "Protection...", "Protection")
		{
		}

		#endregion

		#region Public Overridden Properties

		public override bool Enabled
		{
			get
			{
				if (m_Commander == null || m_Commander.Document == null)
					return false;

				return true;
			}
		}

		#endregion

		#region Public Overridden Methods

		public override void Execute()
		{
			if (m_Commander == null)
				return;

			NAbilities currentActivities;
			NAbilities inheritedActivities;
			NBatchAction batchAction;

			// get the batch action

			if (!m_Commander.GetAnchorProtectionAndBatchAction(out currentActivities, out inheritedActivities, out batchAction))
				return;

			NAbilities newActivities;

			// The editor receives the inherited abilities separately so it can tell them apart
			// from those set on the anchor; only newActivities is applied.
			if (NProtectionTypeEditor.Edit(currentActivities, inheritedActivities, out newActivities))
			{
				NTransactionResult result = batchAction.ChangeProtection(newActivities, false);
				m_Commander.View.ProcessTransactionResult(result);
			}
		}

		#endregion
	}
	#endregion

	#region NChangeShadowStyleCommand

	/// <summary>
	/// Shadow style editor command that follows the same compose, edit and apply path as the fill
	/// command.
	/// </summary>
	public class NChangeShadowStyleCommand : NDiagramButtonCommand
	{
		#region Constructors

		public NChangeShadowStyleCommand()
			: base((int)DiagramCommandRange.Format, (int)DiagramCommand.ChangeShadowStyle, "Shadow style...", "Shadow style")
		{
		}

		#endregion

		#region Public Overridden Properties

		public override bool Enabled
		{
			get
			{
				if (m_Commander == null || m_Commander.Document == null)
					return false;

				return true;
			}
		}

		#endregion

		#region Public Overridden Methods

		public override void Execute()
		{
			if (m_Commander == null)
				return;

			// get the batch format

			INStyleable formatted;
			NBatchFormat batchFormat;

			if (!m_Commander.GetAnchorStyleableAndBatchFormat(out formatted, out batchFormat))
				return;

			NShadowStyle currentShadowStyle = formatted.ComposeShadowStyle();
			if (currentShadowStyle == null)
				return;

			NShadowStyle newShadowStyle;

			// The flag is true when NStyle.GetShadowStyle returns null for the anchor; nothing is
			// applied if Edit returns false.
			if (NShadowStyleTypeEditor.Edit(currentShadowStyle, NStyle.GetShadowStyle(formatted) == null, out newShadowStyle))
			{
				NTransactionResult result = batchFormat.ChangeShadowStyle(newShadowStyle, false);
				m_Commander.View.ProcessTransactionResult(result);
			}
		}

		#endregion
	}
	#endregion

	#region NChangeStartArrowheadStyleCommand

	/// <summary>
	/// Mirror of NChangeEndArrowheadStyleCommand for the start arrowhead.
	/// </summary>
	public class NChangeStartArrowheadStyleCommand : NDiagramButtonCommand
	{
		#region Constructors

		public NChangeStartArrowheadStyleCommand()
			: base((int)DiagramCommandRange.Format, (int)DiagramCommand.ChangeStartArrowheadStyle, "Start arrowhead style...", "Start arrowhead style")
		{

		}

		#endregion

		#region Public Overridden Properties

		public override bool Enabled
		{
			get
			{
				if (m_Commander == null || m_Commander.Document == null)
					return false;

				return true;
			}
		}

		#endregion

		#region Public Overridden Methods

		public override void Execute()
		{
			if (m_Commander == null)
				return;

			// get the batch format

			INStyleable formatted;
			NBatchFormat batchFormat;

			if (!m_Commander.GetAnchorStyleableAndBatchFormat(out formatted, out batchFormat))
				return;

			NArrowheadStyle currentArrowhead = formatted.ComposeStartArrowheadStyle();
			if (currentArrowhead == null)
				return;

			NArrowheadStyle newArrowhead;

			// Same argument layout as the end arrowhead call; the flag is true when
			// NStyle.GetStartArrowheadStyle returns null for the anchor.
			if (NArrowheadStyleTypeEditor.Edit(currentArrowhead, out newArrowhead, true, NStyle.GetStartArrowheadStyle(formatted) == null))
			{
				NTransactionResult result = batchFormat.ChangeStartArrowheadStyle(newArrowhead, false);
				m_Commander.View.ProcessTransactionResult(result);
			}
		}

		#endregion
	}
	#endregion

	#region NChangeStrokeStyleCommand

	/// <summary>
	/// Stroke style editor command that follows the same compose, edit and apply path as the fill
	/// command.
	/// </summary>
	public class NChangeStrokeStyleCommand : NDiagramButtonCommand
	{
		#region Constructors

		public NChangeStrokeStyleCommand()
			: base((int)DiagramCommandRange.Format, (int)DiagramCommand.ChangeStrokeStyle, "Stroke style...", "Stroke style")
		{
		}

		#endregion

		#region Public Overridden Properties

		public override bool Enabled
		{
			get
			{
				if (m_Commander == null || m_Commander.Document == null)
					return false;

				return true;
			}
		}

		#endregion

		#region Public Overridden Methods

		public override void Execute()
		{
			if (m_Commander == null)
				return;

			// get the batch format

			INStyleable formatted;
			NBatchFormat batchFormat;

			if (!m_Commander.GetAnchorStyleableAndBatchFormat(out formatted, out batchFormat))
				return;

			NStrokeStyle currentStrokeStyle = formatted.ComposeStrokeStyle();
			if (currentStrokeStyle == null)
				return;

			NStrokeStyle newStrokeStyle;

			// The flag is true when NStyle.GetStrokeStyle returns null for the anchor; the change
			// is applied only if Edit returns true.
			if (NStrokeStyleTypeEditor.Edit(currentStrokeStyle, NStyle.GetStrokeStyle(formatted) == null, out newStrokeStyle))
			{
				NTransactionResult result = batchFormat.ChangeStrokeStyle(newStrokeStyle, false);
				m_Commander.View.ProcessTransactionResult(result);
			}
		}

		#endregion
	}
	#endregion

	#region NChangeTextStyleCommand

	/// <summary>
	/// Edits the whole composed text style, including the alignment and font flags that the check
	/// buttons in this file read and set one at a time.
	/// </summary>
	public class NChangeTextStyleCommand : NDiagramButtonCommand
	{
		#region Constructors

		public NChangeTextStyleCommand()
			: base((int)DiagramCommandRange.Format, (int)DiagramCommand.ChangeTextStyle, "Text style...", "Text style")
		{

		}

		#endregion

		#region Public Overridden Properties

		public override bool Enabled
		{
			get
			{
				if (m_Commander == null || m_Commander.Document == null)
					return false;

				return true;
			}
		}

		#endregion

		#region Public Overridden Methods

		public override void Execute()
		{
			if (m_Commander == null)
				return;

			// get the batch format

			INStyleable formatted;
			NBatchFormat batchFormat;

			if (!m_Commander.GetAnchorStyleableAndBatchFormat(out formatted, out batchFormat))
				return;

			NTextStyle currentTextStyle = formatted.ComposeTextStyle();
			if (currentTextStyle == null)
				return;

			NTextStyle newTextStyle;

			// The flag is true when NStyle.GetTextStyle returns null for the anchor; nothing is
			// applied if Edit returns false.
			if (NTextStyleTypeEditor.Edit(currentTextStyle, NStyle.GetTextStyle(formatted) == null, out newTextStyle))
			{
				NTransactionResult result = batchFormat.ChangeTextStyle(newTextStyle, false);
				m_Commander.View.ProcessTransactionResult(result);
			}
		}

		#endregion
	}
	#endregion

	#region NMakeBoldTextCommand

	/// <summary>
	/// A true toggle, unlike the text alignment buttons: Execute applies the opposite of the
	/// anchor's current bold state.
	/// </summary>
	public class NMakeBoldTextCommand : NDiagramCheckButtonCommand
	{
		#region Constructors

		public NMakeBoldTextCommand()
			: base((int)DiagramCommandRange.Format, (int)DiagramCommand.MakeBoldText, "Bold", "Bold")
		{
		}

		#endregion

		#region Public Overridden Properties

		public override bool Enabled
		{
			get
			{
				if (m_Commander == null || m_Commander.Document == null)
					return false;

				return true;
			}
		}

		public override bool Checked
		{
			get
			{
				if (m_Commander == null)
					return false;

				INStyleable styleable = m_Commander.GetAnchorStyleable();
				if (styleable == null)
					return false;

				NTextStyle textStyle = styleable.ComposeTextStyle();
				if (textStyle == null)
					return false;

				// FontStyle is a flag set, so the test isolates one bit. For Bold|Italic (value
				// 3), 3 & Bold(1) = 1, which is not 0, so the result is true.
				return (textStyle.FontStyle.Style & System.Drawing.FontStyle.Bold) != 0;
			}
		}

		#endregion

		#region Public Overridden Methods

		public override void Execute()
		{
			if (m_Commander == null)
				return;

			// get the batch format

			NBatchFormat batchFormat;
			INStyleable formatted;

			if (!m_Commander.GetAnchorStyleableAndBatchFormat(out formatted, out batchFormat))
				return;

			// The new value depends only on the anchor's state. If the anchor is bold and other
			// selected shapes are not, Checked is true, makeBold is false, and the batch is asked
			// to clear bold.
			bool makeBold = !this.Checked;
			NTransactionResult result = batchFormat.MakeBoldText(makeBold, false);

			m_Commander.View.ProcessTransactionResult(result);
		}

		#endregion
	}
	#endregion

	#region NMakeItalicTextCommand

	/// <summary>
	/// Toggles italic, using the same Checked-then-invert scheme as the bold command.
	/// </summary>
	public class NMakeItalicTextCommand : NDiagramCheckButtonCommand
	{
		#region Constructors

		public NMakeItalicTextCommand()
			: base((int)DiagramCommandRange.Format, (int)DiagramCommand.MakeItalicText, "Italic", "Italic")
		{
		}

		#endregion

		#region Public Overridden Properties

		public override bool Enabled
		{
			get
			{
				if (m_Commander == null || m_Commander.Document == null)
					return false;

				return true;
			}
		}

		public override bool Checked
		{
			get
			{
				if (m_Commander == null)
					return false;

				INStyleable styleable = m_Commander.GetAnchorStyleable();
				if (styleable == null)
					return false;

				NTextStyle textStyle = styleable.ComposeTextStyle();
				if (textStyle == null)
					return false;

				// Tests the Italic bit. For Italic|Underline (value 6), 6 & Italic(2) = 2, so the
				// result is true.
				return (textStyle.FontStyle.Style & System.Drawing.FontStyle.Italic) != 0;
			}
		}

		#endregion

		#region Public Overridden Methods

		public override void Execute()
		{
			if (m_Commander == null)
				return;

			// get the batch format

			NBatchFormat batchFormat;
			INStyleable formatted;

			if (!m_Commander.GetAnchorStyleableAndBatchFormat(out formatted, out batchFormat))
				return;

			// Reading Checked runs the getter again and recomposes the anchor's text style, so the
			// toggle reflects the state at click time.
			bool makeItalic = !this.Checked;
			NTransactionResult result = batchFormat.MakeItalicText(makeItalic, false);

			m_Commander.View.ProcessTransactionResult(result);
		}

		#endregion
	}
	#endregion

	#region NMakeUnderlineTextCommand

	/// <summary>
	/// Toggles underline with the same scheme as bold and italic; the batch method here is
	/// MakeUnderlinedText.
	/// </summary>
	public class NMakeUnderlineTextCommand : NDiagramCheckButtonCommand
	{
		#region Constructors

		public NMakeUnderlineTextCommand()
			: base((int)DiagramCommandRange.Format, (int)DiagramCommand.MakeUnderlineText, "Underline", "Underline")
		{

		}

		#endregion

		#region Public Overridden Properties

		public override bool Enabled
		{
			get
			{
				if (m_Commander == null || m_Commander.Document == null)
					return false;

				return true;
			}
		}

		public override bool Checked
		{
			get
			{
				if (m_Commander == null)
					return false;

				INStyleable styleable = m_Commander.GetAnchorStyleable();
				if (styleable == null)
					return false;

				NTextStyle textStyle = styleable.ComposeTextStyle();
				if (textStyle == null)
					return false;

				// Tests the Underline bit. For Bold alone (value 1), 1 & Underline(4) = 0, so the
				// result is false.
				return (textStyle.FontStyle.Style & System.Drawing.FontStyle.Underline) != 0;
			}
		}

		#endregion

		#region Public Overridden Methods

		public override void Execute()
		{
			if (m_Commander == null)
				return;

			// get the batch format

			NBatchFormat batchFormat;
			INStyleable formatted;

			if (!m_Commander.GetAnchorStyleableAndBatchFormat(out formatted, out batchFormat))
				return;

			// A missing anchor style makes Checked false, so clicking then asks the batch to turn
			// underlining on.
			bool makeUnderlined = !this.Checked;
			NTransactionResult result = batchFormat.MakeUnderlinedText(makeUnderlined, false);

			m_Commander.View.ProcessTransactionResult(result);
		}

		#endregion
	}
	#endregion
}
