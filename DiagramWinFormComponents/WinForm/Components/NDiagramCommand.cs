using System;
using System.Windows.Forms;
using Nevron.Reflection;
using Nevron.UI.WinForm.Controls;

namespace Nevron.Diagram.WinForm.Components
{
	#region NDiagramCommand

	/// <summary>
	/// Root of all diagram commands. A command has a range id, an id (a DiagramCommand value), a
	/// text, a tooltip and an optional shortcut, and works for the commander that it finds through
	/// the reference provider passed to UpdateReferences.
	/// </summary>
	public abstract class NDiagramCommand : INReferenceHolder
	{
		#region Constructors

		public NDiagramCommand(int rangeId, int id) : this(rangeId, id, "", "", null)
		{
		}
		public NDiagramCommand(int rangeId, int id, string text, string tooltipText) : this(rangeId, id, text, tooltipText, null)
		{
		}
		public NDiagramCommand(int rangeId, int id, string text, string tooltipText, NShortcut shortcut)
		{
			this.m_RangeId = rangeId;
			this.m_Id = id;
			this.m_Text = text;
			this.m_TooltipText = tooltipText;
			this.m_Shortcut = shortcut;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets the id of the range (a DiagramCommandRange value) the command belongs to.
		/// </summary>
		public int RangeId
		{
			get
			{
				return this.m_RangeId;
			}
		}
		/// <summary>
		/// Gets the id of the command; the commands of one commander have different ids.
		/// </summary>
		public int Id
		{
			get
			{
				return this.m_Id;
			}
		}
		/// <summary>
		/// Gets the text shown on the menu item or button.
		/// </summary>
		public string Text
		{
			get
			{
				return this.m_Text;
			}
		}
		/// <summary>
		/// Gets the tooltip text.
		/// </summary>
		public string TooltipText
		{
			get
			{
				return this.m_TooltipText;
			}
		}
		/// <summary>
		/// Gets the shortcut, or null when the command has none.
		/// </summary>
		public NShortcut Shortcut
		{
			get
			{
				return this.m_Shortcut;
			}
		}
		/// <summary>
		/// Gets whether the command can run now. The base command is always enabled.
		/// </summary>
		public virtual bool Enabled
		{
			get
			{
				return true;
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Gets the image list and image index of the command's image.
		/// </summary>
		/// <returns>false if the command has no image</returns>
		public virtual bool GetImageInfo(out ImageList imageList, out int imageIndex)
		{
			return NDWFCR.GetCommandImageInfo((DiagramCommand)this.m_Id, out imageList, out imageIndex);
		}
		/// <summary>
		/// Creates the UI command (a command context) through the commander; null without one.
		/// </summary>
		public virtual object CreateUICommand()
		{
			if (this.m_Commander == null)
				return null;

			return this.m_Commander.CreateUICommand(this);
		}

		#endregion

		#region INReferenceHolder implementation

		/// <summary>
		/// Finds the commander through the provider; a null provider detaches the command.
		/// </summary>
		public virtual void UpdateReferences(INReferenceProvider provider)
		{
			this.m_Provider = provider;

			if (provider != null)
				this.m_Commander = provider.ProvideReference(typeof(NDiagramCommander)) as NDiagramCommander;
			else
				this.m_Commander = null;
		}
		public virtual void CreateNonSerializedObjects()
		{
			NReflector.CreateNonSerializedObjects(this);
		}
		/// <summary>
		/// Returns the provider last passed to UpdateReferences.
		/// </summary>
		public virtual INReferenceProvider GetReferenceProvider()
		{
			return this.m_Provider;
		}

		#endregion

		#region Fields

		internal int m_RangeId;
		internal int m_Id;
		internal string m_Text;
		internal string m_TooltipText;
		internal NShortcut m_Shortcut;

		[NonSerialized, NReferenceField]
		internal NDiagramCommander m_Commander;
		[NonSerialized, NReferenceField]
		internal INReferenceProvider m_Provider;

		#endregion
	}

	#endregion

	#region NDiagramButtonCommand

	/// <summary>
	/// A diagram command associated with a button UI command; a click runs Execute.
	/// </summary>
	public abstract class NDiagramButtonCommand : NDiagramCommand, INDiagramButtonCommand
	{
		#region Constructors

		public NDiagramButtonCommand(int rangeId, int id) : base(rangeId, id)
		{
		}
		public NDiagramButtonCommand(int rangeId, int id, string text, string tooltipText) : base(rangeId, id, text, tooltipText)
		{
		}
		public NDiagramButtonCommand(int rangeId, int id, string text, string tooltipText, NShortcut shortcut) : base(rangeId, id, text, tooltipText, shortcut)
		{
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Performs the command logic.
		/// </summary>
		public abstract void Execute();

		#endregion
	}

	#endregion

	#region NBatchButtonCommand

	/// <summary>
	/// A button command that works on the selection through one of its batches. It is enabled
	/// only while the commander, its view and a document are present and IsEnabled says the
	/// batch can run.
	/// </summary>
	public abstract class NBatchButtonCommand : NDiagramButtonCommand
	{
		#region Constructors

		public NBatchButtonCommand(int rangeId, int id) : base(rangeId, id)
		{
		}
		public NBatchButtonCommand(int rangeId, int id, string text, string tooltipText) : base(rangeId, id, text, tooltipText)
		{
		}
		public NBatchButtonCommand(int rangeId, int id, string text, string tooltipText, NShortcut shortcut) : base(rangeId, id, text, tooltipText, shortcut)
		{
		}

		#endregion

		#region Public Overrides

		public override bool Enabled
		{
			get
			{
				if (this.m_Commander == null || this.m_Commander.m_View == null || this.m_Commander.Document == null)
					return false;

				return this.IsEnabled();
			}
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Asks the batch whether the command can run; called only while a commander, a view and
		/// a document are present.
		/// </summary>
		protected abstract bool IsEnabled();

		#endregion
	}

	#endregion
}
