using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;

using Nevron;
using Nevron.Dom;
using Nevron.Reflection;
using Nevron.GraphicsCore;
using Nevron.UI.WinForm.Controls;
using Nevron.UI.WinForm.Docking;
using Nevron.Diagram;
using Nevron.Diagram.Shapes;
using Nevron.Diagram.Extensions;

namespace Nevron.Diagram.WinForm.Components
{
	//////////////////////////////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// <see cref="NLibraryBrowser"/> is a <see cref="NNavigationPane"/> derived control that is used
	/// to browse shape libraries.
	/// </summary>
	/// <remarks>
	/// <para>
	/// Different groups are used to browse libraries. Each group has a tool bar that contains a
	/// match of common library operations. A group can show shapes (represented by<see cref="ShapeNode"/>) 
	/// using either large or small icons. Every shape node has a corresponding shape instance contained in an 
	/// stored library document.
	/// </para>
	/// <para>
	/// Library browsers can create standard libraries or they can open existing libraries.
	/// </para>
	/// </remarks>
	[LicenseProvider(typeof(NDWFCLicenseProvider))]
	[ToolboxItem(true), ToolboxBitmap(typeof(NLibraryBrowser),
	 "Images.LibraryBrowserIcon.bmp")]	 
	public class NLibraryBrowser : NNavigationPane, INReferenceProvider
	{		
		#region Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		public NLibraryBrowser()
		{
			// initialize default theme
			NUIManager.InitializeDefaultTheme(typeof(NScrollBar));
			// The themes are set up before the rest of the constructor runs, so bands and scroll
			// bars built later pick them up.
			NUIManager.InitializeDefaultTheme(typeof(NNavigationPane));
			NUIManager.InitializeDefaultTheme(typeof(NNavigationPaneBand));

            // Each constructor call references a type from a separate Nevron assembly, so that
            // assembly is loaded before any library document is created or read.
            new NSystemLoadAssemblyType();
            new Nevron.Presentation.NPresentationLoadAssemblyType();
            new Nevron.Diagram.NDiagramLoadAssemblyType();
            new Nevron.Diagram.Layout.NDiagramLayoutLoadAssemblyType();
            new Nevron.Diagram.Shapes.NDiagramShapesLoadAssemblyType();
            new NDiagramWinFormLoadAssemblyType();
            new Nevron.Diagram.Templates.NDiagramTemplatesLoadAssemblyType();

			// validate the license
			LicenseManager.IsValid(this.GetType());
			
			// set up default values
			this.m_ViewStyle			= LibraryViewStyle.IconsAndNames;
			// The context menu group is set only while a group's context menu is open, so it
			// starts out null.
			this.m_ContextMenuGroup 	= null;

			// default buttons pref height
			this.ButtonsPrefferedHeight = 150;
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Gets/sets the delegate used to build a context menu about a group.
		/// </summary>;
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public BuildContextMenu DelegateBuildContextMenu
		{
			// When this delegate is null, BuildContextMenu returns null and no menu is shown.
			get
			{
				return this.m_DelegateBuildContextMenu;
			}
			set
			{
				this.m_DelegateBuildContextMenu = value;
			}
		}

		/// <summary>
		/// Gets/sets the view style
		/// </summary>
		[Category("Appearance")]
		[Description("Gets/sets the view style")]
		[DefaultValue(LibraryViewStyle.IconsAndNames)]
		public virtual LibraryViewStyle ViewStyle
		{
			get
			{
				return this.m_ViewStyle;
			}
			set
			{				
				// Setting the same style again returns early, so the groups are not walked a
				// second time.
				if(this.m_ViewStyle == value)
					return;

				this.m_ViewStyle = value;

				// Every group already open gets the new style; groups opened later read
				// m_ViewStyle in OpenLibraryGroup.
				this.UpdateViewStyle();
			}
		}

		/// <summary>
		/// Gets the library group that is currently displaying the context menu.
		/// </summary>
		/// <remarks>
		/// This property returns something relevant if the library browser is currently 
		/// displaying a context menu, and will return null otherwise.
		/// </remarks>
		[Browsable(false)]
		public virtual NLibraryGroup ContextMenuGroup
		{
			// The value is set just before a group shows its menu and reset to null right after,
			// so it is non-null only while the menu is open.
			get
			{
				return this.m_ContextMenuGroup;
			}
			set
			{
				this.m_ContextMenuGroup = value;
			}
		}

		/// <summary>
		/// Gets the currently active group.
		/// </summary>
		[Browsable(false)]
		public virtual NLibraryGroup ExpandedGroup
		{
			get
			{
				// The active band may not be a library group, and then this returns null.
				return this.ActiveBand as NLibraryGroup;
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Creates a new empty library group with a specified title.
		/// </summary>
		/// <param name="title">Title of the new library group.</param>
		/// <returns>New empty library group.</returns>
		public virtual NLibraryGroup NewEmptyLibraryGroup(string title)
		{
			// An empty title is allowed; only null is rejected.
			if(title == null)
				throw new ArgumentNullException("title");

			// The new document has no shapes; only its title is set, and that title becomes the
			// group caption.
			NLibraryDocument library	= new NLibraryDocument();
			library.Info.Title	= title;
			
			// open the library group
			return this.OpenLibraryGroup(library);
		}
		/// <summary>
		/// Creates a new library group containing connector shapes.
		/// </summary>
		/// <param name="measurementUnit">Base measurement unit of the library shapes.</param>
		/// <param name="itemSize">Item size of a library shape element.</param>
		/// <returns>New library group.</returns>
		/// <remarks>
		/// For the library shape element size to take effect a
		/// <see cref="NSizeConstraint"/> object must be attached to the library add on.
		/// </remarks>
		public virtual NLibraryGroup NewConnectorShapesLibraryGroup(Nevron.GraphicsCore.NMeasurementUnit measurementUnit, NSizeF itemSize)
		{
			// Only zero is rejected, so negative sizes pass through to the library document
			// unchanged.
			if(itemSize.Width == 0 || itemSize.Height == 0)
				throw new ArgumentException("Item size width and height must not be 0", "itemSize");

			if(measurementUnit == null)
				throw new ArgumentNullException("measurementUnit");

			// create the new library
			NLibraryDocument library = new NLibraryDocument();
			// Connector shapes come from the document itself rather than from a shapes factory
			// like the other groups.
			library.InitWithConnectors(measurementUnit, itemSize);

			// open the library group
			return this.OpenLibraryGroup(library);
		}
		/// <summary>
		/// Creates a new library group containing basic shapes.
		/// </summary>
		/// <param name="measurementUnit">Base measurement unit of the library shapes.</param>
		/// <param name="itemSize">Item size of a library shape element.</param>
		/// <returns>New library group.</returns>
		/// <remarks>
		/// For the library shape element size to take effect a
		/// <see cref="NSizeConstraint"/> object must be attached to the library add on.
		/// </remarks>
		public virtual NLibraryGroup NewBasicShapesLibraryGroup(Nevron.GraphicsCore.NMeasurementUnit measurementUnit, NSizeF itemSize)
		{
			// Only a zero width or height is rejected, so a size such as 0 by 40 throws but -10 by
			// 40 does not.
			if(itemSize.Width == 0 || itemSize.Height == 0)
				throw new ArgumentException("Item size width and height must not be 0", "itemSize");

			if(measurementUnit == null)
				throw new ArgumentNullException("measurementUnit");

			//	create the factory and set its default size and base measurement unit
			NBasicShapesFactory factory		= new NBasicShapesFactory();
			factory.MeasurementUnit			= measurementUnit;
			factory.DefaultSize				= itemSize;
			
			// create the library
			NLibraryDocument library		= factory.CreateLibrary();
			
			// open the library group
			return this.OpenLibraryGroup(library);
		}
		/// <summary>
		/// Creates a new library group containing flow charting shapes.
		/// </summary>
		/// <param name="measurementUnit">Base measurement unit of the library shapes.</param>
		/// <param name="itemSize">Item size of a library shape element.</param>
		/// <returns>New library group.</returns>
		/// <remarks>
		/// For the library shape element size to take effect a
		/// <see cref="NSizeConstraint"/> object must be attached to the library add on.
		/// </remarks>
		public virtual NLibraryGroup NewFlowchartingShapesLibraryGroup(Nevron.GraphicsCore.NMeasurementUnit measurementUnit, NSizeF itemSize)
		{
			// The same checks run in every factory-based method: zero width or height throws
			// first, then a null unit.
			if(itemSize.Width == 0 || itemSize.Height == 0)
				throw new ArgumentException("Item size width and height must not be 0", "itemSize");

			if(measurementUnit == null)
				throw new ArgumentNullException("measurementUnit");

			//	create the factory and set its default size and base measurement unit
			NFlowChartingShapesFactory factory		= new NFlowChartingShapesFactory();
			factory.MeasurementUnit					= measurementUnit;
			factory.DefaultSize						= itemSize;
			
			// create the library
			NLibraryDocument library				= factory.CreateLibrary();
			
			// open the library group
			return this.OpenLibraryGroup(library);
		}
		/// <summary>
		/// Creates a new library group containing symbol shapes.
		/// </summary>
		/// <param name="measurementUnit">Base measurement unit of the library shapes.</param>
		/// <param name="itemSize">Item size of a library shape element.</param>
		/// <returns>New library group.</returns>
		/// <remarks>
		/// For the library shape element size to take effect a
		/// <see cref="NSizeConstraint"/> object must be attached to the library add on.
		/// </remarks>
		public virtual NLibraryGroup NewSymbolShapesLibraryGroup(Nevron.GraphicsCore.NMeasurementUnit measurementUnit, NSizeF itemSize)
		{
			// Only a zero width or height is rejected here; the unit is checked after the size.
			if(itemSize.Width == 0 || itemSize.Height == 0)
				throw new ArgumentException("Item size width and height must not be 0", "itemSize");

			if(measurementUnit == null)
				throw new ArgumentNullException("measurementUnit");

			//	create the factory and set its default size and base measurement unit
			NSymbolShapesFactory factory	= new NSymbolShapesFactory();
			factory.MeasurementUnit			= measurementUnit;
			factory.DefaultSize				= itemSize;
			
			// create the library
			NLibraryDocument library		= factory.CreateLibrary();
			
			// open the library group
			return this.OpenLibraryGroup(library);
		}
		/// <summary>
		/// Creates a new library group containing network shapes.
		/// </summary>
		/// <param name="measurementUnit">Base measurement unit of the library shapes.</param>
		/// <param name="itemSize">Item size of a library shape element.</param>
		/// <returns>New library group.</returns>
		/// <remarks>
		/// For the library shape element size to take effect a
		/// <see cref="NSizeConstraint"/> object must be attached to the library add on.
		/// </remarks>
		public virtual NLibraryGroup NewNetworkShapesLibraryGroup(Nevron.GraphicsCore.NMeasurementUnit measurementUnit, NSizeF itemSize)
		{
			// Only a zero width or height is rejected here; the unit is checked after the size.
			if(itemSize.Width == 0 || itemSize.Height == 0)
				throw new ArgumentException("Item size width and height must not be 0", "itemSize");

			if(measurementUnit == null)
				throw new ArgumentNullException("measurementUnit");

			//	create the factory and set its default size and base measurement unit
			NNetworkShapesFactory factory	= new NNetworkShapesFactory();
			factory.MeasurementUnit			= measurementUnit;
			factory.DefaultSize				= itemSize;
			
			// create the library
			NLibraryDocument library		= factory.CreateLibrary();
			
			// open the library group
			return this.OpenLibraryGroup(library);
		}
		/// <summary>
		/// Creates a new library group containing traffic sign shapes.
		/// </summary>
		/// <param name="measurementUnit">Base measurement unit of the library shapes.</param>
		/// <param name="itemSize">Item size of a library shape element.</param>
		/// <returns>New library group.</returns>
		/// <remarks>
		/// For the library shape element size to take effect a
		/// <see cref="NSizeConstraint"/> object must be attached to the library add on.
		/// </remarks>
		public virtual NLibraryGroup NewTrafficSignsShapesLibraryGroup(Nevron.GraphicsCore.NMeasurementUnit measurementUnit, NSizeF itemSize)
		{
			// Only a zero width or height is rejected here; the unit is checked after the size.
			if(itemSize.Width == 0 || itemSize.Height == 0)
				throw new ArgumentException("Item size width and height must not be 0", "itemSize");

			if(measurementUnit == null)
				throw new ArgumentNullException("measurementUnit");

			//	create the factory and set its default size and base measurement unit
			NTrafficSignsShapesFactory factory	= new NTrafficSignsShapesFactory();
			factory.MeasurementUnit			= measurementUnit;
			factory.DefaultSize				= itemSize;
			
			// create the library
			NLibraryDocument library		= factory.CreateLibrary();
			
			// open the library group
			return this.OpenLibraryGroup(library);
		}
		/// <summary>
		/// Creates a new library group containing brainstorming shapes.
		/// </summary>
		/// <param name="measurementUnit">Base measurement unit of the library shapes.</param>
		/// <param name="itemSize">Item size of a library shape element.</param>
		/// <returns>New library group.</returns>
		/// <remarks>
		/// For the library shape element size to take effect a
		/// <see cref="NSizeConstraint"/> object must be attached to the library add on.
		/// </remarks>
		public virtual NLibraryGroup NewBrainstormingShapesLibraryGroup(Nevron.GraphicsCore.NMeasurementUnit measurementUnit, NSizeF itemSize)
		{
			// Only a zero width or height is rejected here; the unit is checked after the size.
			if(itemSize.Width == 0 || itemSize.Height == 0)
				throw new ArgumentException("Item size width and height must not be 0", "itemSize");

			if(measurementUnit == null)
				throw new ArgumentNullException("measurementUnit");

			//	create the factory and set its default size and base measurement unit
			NBrainstormingShapesFactory factory	= new NBrainstormingShapesFactory();
			factory.MeasurementUnit				= measurementUnit;
			factory.DefaultSize					= itemSize;
			
			// create the library
			NLibraryDocument library			= factory.CreateLibrary();
			
			// open the library group
			return this.OpenLibraryGroup(library);
		}
		/// <summary>
		/// Creates a new library group containing electrical symbols shapes.
		/// </summary>
		/// <param name="measurementUnit">Base measurement unit of the library shapes.</param>
		/// <param name="itemSize">Item size of a library shape element.</param>
		/// <returns>New library group.</returns>
		/// <remarks>
		/// For the library shape element size to take effect a
		/// <see cref="NSizeConstraint"/> object must be attached to the library add on.
		/// </remarks>
		public virtual NLibraryGroup NewElectricalSymbolsShapesLibraryGroup(Nevron.GraphicsCore.NMeasurementUnit measurementUnit, NSizeF itemSize)
		{
			// Only a zero width or height is rejected here; the unit is checked after the size.
			if(itemSize.Width == 0 || itemSize.Height == 0)
				throw new ArgumentException("Item size width and height must not be 0", "itemSize");

			if(measurementUnit == null)
				throw new ArgumentNullException("measurementUnit");

			//	create the factory and set its default size and base measurement unit
			NElectricalSymbolsShapesFactory factory	= new NElectricalSymbolsShapesFactory();
			factory.MeasurementUnit					= measurementUnit;
			factory.DefaultSize						= itemSize;
			
			// create the library
			NLibraryDocument library				= factory.CreateLibrary();
			
			// open the library group
			return this.OpenLibraryGroup(library);
		}
		/// <summary>
		/// Creates a new library group containing simple network shapes.
		/// </summary>
		/// <param name="measurementUnit">Base measurement unit of the library shapes.</param>
		/// <param name="itemSize">Item size of a library shape element.</param>
		/// <returns>New library group.</returns>
		/// <remarks>
		/// For the library shape element size to take effect a
		/// <see cref="NSizeConstraint"/> object must be attached to the library add on.
		/// </remarks>
		public virtual NLibraryGroup NewSimpleNetworkShapesLibraryGroup(Nevron.GraphicsCore.NMeasurementUnit measurementUnit, NSizeF itemSize)
		{
			// Only a zero width or height is rejected here; the unit is checked after the size.
			if(itemSize.Width == 0 || itemSize.Height == 0)
				throw new ArgumentException("Item size width and height must not be 0", "itemSize");

			if(measurementUnit == null)
				throw new ArgumentNullException("measurementUnit");

			//	create the factory and set its default size and base measurement unit
			NSimpleNetworkShapesFactory factory	= new NSimpleNetworkShapesFactory();
			factory.MeasurementUnit				= measurementUnit;
			factory.DefaultSize					= itemSize;
			
			// create the library
			NLibraryDocument library			= factory.CreateLibrary();
			
			// open the library group
			return this.OpenLibraryGroup(library);
		}
		/// <summary>
		/// Creates a new library group containing floor plan shapes.
		/// </summary>
		/// <param name="measurementUnit">Base measurement unit of the library shapes.</param>
		/// <returns>New library group.</returns>
		public virtual NLibraryGroup NewFloorPlanShapesLibraryGroup(Nevron.GraphicsCore.NMeasurementUnit measurementUnit)
		{
			// This group takes no item size, so the factory keeps its own default size and only
			// the unit is set.
			if(measurementUnit == null)
				throw new ArgumentNullException("measurementUnit");

			//	create the factory and set its base measurement unit
			NFloorPlanShapesFactory factory	= new NFloorPlanShapesFactory();
			factory.MeasurementUnit			= measurementUnit;
			
			// create the library
			NLibraryDocument library		= factory.CreateLibrary();
			
			// open the library group
			return this.OpenLibraryGroup(library);
		}
		/// <summary>
		/// Creates a new library group containing flag shapes.
		/// </summary>
		/// <param name="measurementUnit">Base measurement unit of the library shapes.</param>
		/// <param name="itemSize">Item size of a library shape element.</param>
		/// <returns>New library group.</returns>
		/// <remarks>
		/// For the library shape element size to take effect a
		/// <see cref="NSizeConstraint"/> object must be attached to the library add on.
		/// </remarks>
		public virtual NLibraryGroup NewFlagsShapesLibraryGroup(Nevron.GraphicsCore.NMeasurementUnit measurementUnit, NSizeF itemSize)
		{
			// Only a zero width or height is rejected here; the unit is checked after the size.
			if(itemSize.Width == 0 || itemSize.Height == 0)
				throw new ArgumentException("Item size width and height must not be 0", "itemSize");

			if(measurementUnit == null)
				throw new ArgumentNullException("measurementUnit");

			//	create the factory and set its default size and base measurement unit
			NFlagsShapesFactory factory			= new NFlagsShapesFactory();
			factory.MeasurementUnit				= measurementUnit;
			factory.DefaultSize					= itemSize;
			
			// create the library
			NLibraryDocument library			= factory.CreateLibrary();
			
			// open the library group
			return this.OpenLibraryGroup(library);
		}
		/// <summary>
		/// Creates a new library group containing travel shapes.
		/// </summary>
		/// <param name="measurementUnit">Base measurement unit of the library shapes.</param>
		/// <param name="itemSize">Item size of a library shape element.</param>
		/// <returns>New library group.</returns>
		/// <remarks>
		/// For the library shape element size to take effect a
		/// <see cref="NSizeConstraint"/> object must be attached to the library add on.
		/// </remarks>
		public virtual NLibraryGroup NewTravelShapesLibraryGroup(Nevron.GraphicsCore.NMeasurementUnit measurementUnit, NSizeF itemSize)
		{
			// Only a zero width or height is rejected here; the unit is checked after the size.
			if(itemSize.Width == 0 || itemSize.Height == 0)
				throw new ArgumentException("Item size width and height must not be 0", "itemSize");

			if(measurementUnit == null)
				throw new ArgumentNullException("measurementUnit");

			//	create the factory and set its default size and base measurement unit
			NTravelShapesFactory factory		= new NTravelShapesFactory();
			factory.MeasurementUnit				= measurementUnit;
			factory.DefaultSize					= itemSize;
			
			// create the library
			NLibraryDocument library			= factory.CreateLibrary();
			
			// open the library group
			return this.OpenLibraryGroup(library);
		}
		/// <summary>
		/// Creates a new library group containing weather shapes.
		/// </summary>
		/// <param name="measurementUnit">Base measurement unit of the library shapes.</param>
		/// <param name="itemSize">Item size of a library shape element.</param>
		/// <returns>New library group.</returns>
		/// <remarks>
		/// For the library shape element size to take effect a
		/// <see cref="NSizeConstraint"/> object must be attached to the library add on.
		/// </remarks>
		public virtual NLibraryGroup NewWeatherShapesLibraryGroup(Nevron.GraphicsCore.NMeasurementUnit measurementUnit, NSizeF itemSize)
		{
			// Only a zero width or height is rejected here; the unit is checked after the size.
			if(itemSize.Width == 0 || itemSize.Height == 0)
				throw new ArgumentException("Item size width and height must not be 0", "itemSize");

			if(measurementUnit == null)
				throw new ArgumentNullException("measurementUnit");

			//	create the factory and set its default size and base measurement unit
			NWeatherShapesFactory factory		= new NWeatherShapesFactory();
			factory.MeasurementUnit				= measurementUnit;
			factory.DefaultSize					= itemSize;
			
			// create the library
			NLibraryDocument library			= factory.CreateLibrary();
			
			// open the library group
			return this.OpenLibraryGroup(library);
		}
		/// <summary>
		/// Creates a new library group containing food shape elements.
		/// </summary>
		/// <param name="measurementUnit">Base measurement unit of the library shapes.</param>
		/// <param name="itemSize">Item size of a library shape element.</param>
		/// <returns>New library group.</returns>
		/// <remarks>
		/// For the library shape element size to take effect a
		/// <see cref="NSizeConstraint"/> object must be attached to the library add on.
		/// </remarks>
		public virtual NLibraryGroup NewFoodShapesLibraryGroup(Nevron.GraphicsCore.NMeasurementUnit measurementUnit, NSizeF itemSize)
		{
			// Only a zero width or height is rejected here; the unit is checked after the size.
			if(itemSize.Width == 0 || itemSize.Height == 0)
				throw new ArgumentException("Item size width and height must not be 0", "itemSize");

			if(measurementUnit == null)
				throw new ArgumentNullException("measurementUnit");

			//	create the factory and set its default size and base measurement unit
			NFoodShapesFactory factory			= new NFoodShapesFactory();
			factory.MeasurementUnit				= measurementUnit;
			factory.DefaultSize					= itemSize;
			
			// create the library
			NLibraryDocument library			= factory.CreateLibrary();
			
			// open the library group
			return this.OpenLibraryGroup(library);
		}

		/// <summary>
		/// Opens a library group. Shows a file open dialog that allows the user to select a library document file to 
		/// load. Then loads the document, creates a corresponding library group and adds it to the library browser.
		/// Returns the created group.
		/// </summary>
		/// <returns>Library group created from the loaded library document.</returns>
		public virtual NLibraryGroup OpenLibraryGroup()
		{
			// load the library
			NPersistencyManager persistencyManager	= new NPersistencyManager();
			// A null result means no library was loaded, for example when the dialog is cancelled,
			// and the caller then gets null instead of an exception.
			NLibraryDocument library				= persistencyManager.LoadLibraryFromFile();

			// if somethong is wrong return
			if(library == null)
				return null;

			// open the library group
			return this.OpenLibraryGroup(library);
		}
		/// <summary>
		/// Opens a library group using a specified library document file.
		/// </summary>
		/// <param name="fileName">Library document file to use.</param>
		/// <returns>Library group created from the loaded library document.</returns>
		public virtual NLibraryGroup OpenLibraryGroup(string fileName)
		{
			// load the library
			NPersistencyManager persistencyManager	= new NPersistencyManager();
			// A null result from the load means no group is created, and null is returned to the
			// caller.
			NLibraryDocument library				= persistencyManager.LoadLibraryFromFile(fileName);

			// if somethong is wrong return
			if(library == null)
				return null;

			// open the library
			return this.OpenLibraryGroup(library);
		}
		/// <summary>
		/// Opens a library using a specified <see cref="NDocument"/>.
		/// </summary>
		/// <param name="library">Library document to use.</param>
		/// <returns>Libray group opened around the specified library document.</returns>
		public virtual NLibraryGroup OpenLibraryGroup(NLibraryDocument library)
		{
			// Every other overload ends here, so the group setup below is shared by all of them.
			if(library == null)
				throw new ArgumentNullException("library");

			// create the library group
			NLibraryGroup group		= new NLibraryGroup();

			// set the library to the group
			group.Document			= library;

			// update references for the group
			group.UpdateReferences(this);

			// set the view style to the group
			group.View.ViewStyle	= this.m_ViewStyle;
			// Group views send their menu requests through the browser, so one
			// DelegateBuildContextMenu serves all groups.
			group.View.DelegateBuildContextMenu += new BuildContextMenu(this.BuildContextMenu);

			// add to the collection
			this.Controls.Add(group);
			
			// The caption is set after the group is added, and later changes to the document info
			// update it through the group's event handlers.
			group.Text = library.Info.Title;
			
			// The returned group is already a child control of this browser.
			return group;
		}
		
		/// <summary>
		/// Closes a specified library group.
		/// </summary>
		/// <param name="group">Library group to close.</param>
		/// <returns>True if the specified library group was closed, false if not.</returns>
		/// <remarks>
		/// If the library document is modified a message box will be shown that will allow the user to decide
		/// whether to save the library or not.
		/// </remarks>
		public virtual bool CloseLibraryGroup(NLibraryGroup group)
		{
			// A group from another browser is rejected, so that this browser never removes a
			// control it does not hold.
			if(group == null)
				throw new ArgumentNullException("group");

			// if the specified group is not belonging to this library browser throw an exception
			if(!this.Controls.Contains(group))
				throw new ArgumentException("The specified group is not opened in this library browser", "group");

			// if the library document is modified ask the user what to do
			if(group.m_Document.IsModified)
			{
				// show the message box
				DialogResult buttonClicked = MessageBox.Show("Do you want to save your changes?", 
					"Save your changes", MessageBoxButtons.YesNoCancel);

				// if Cancel is clicked return
				if(buttonClicked == DialogResult.Cancel)
					return false;
			
				// if Yes is clicked save the library; a cancelled or failed save keeps the group open
				if(buttonClicked == DialogResult.Yes && !group.SaveLibrary())
					return false;
			}
			
			// remove the group and release its view and document listeners
			this.Controls.Remove(group);
			group.Dispose();

			// return the result
			return true;
		}
		#endregion

		#region Public Overrides
		/// <summary>
		/// Builds a context menu about a specified object using user defined delegate.
		/// </summary>
		/// <param name="obj">Object to use to build the context menu.</param>
		/// <returns>Newly created context menu.</returns>
		public virtual NContextMenu BuildContextMenu(object obj)
		{
			// if the user delegate is null return null
			if(this.m_DelegateBuildContextMenu == null)
				return null;

			// Whatever the user delegate returns, including null, is passed straight back to the
			// caller.
			return this.m_DelegateBuildContextMenu(obj);
		}
		#endregion

		#region INReferenceProvider Implementation
		/// <summary>
		/// INReferenceProvider implementation
		/// </summary>
		public virtual object ProvideReference(Type parentType)
		{
			// The browser is the top of its groups' reference chain, so it answers only for
			// itself; the groups ask it for the browser.
			if(parentType.IsInstanceOfType(this))
				return this;

			return null;
		}
		#endregion

		#region Protected Implementation
		/// <summary>
		/// Applies the current view style to all library groups.
		/// </summary>
		protected virtual void UpdateViewStyle()
		{
			// Controls that are not library groups are skipped, because the browser may hold other
			// children.
			for(int i = 0; i < this.Controls.Count; i++)
			{
				NLibraryGroup group = this.Controls[i] as NLibraryGroup;

				if(group != null)
					group.View.ViewStyle = this.m_ViewStyle;
			}
		}
		/// <summary>
		/// Called to show a context menu.
		/// </summary>
		/// <param name="band">The band.</param>
		/// <param name="screen">Point in screen coordinates.</param>
		protected override void OnContextMenuRequested(NNavigationPaneBand band, Point screen)
		{
			// Only library groups build their own menu; any other band falls back to the base
			// pane.
			NLibraryGroup libraryGroup = band as NLibraryGroup;

			// If the band is not a library group the level up implementation must take care for
			// shwing the context menu
			if(libraryGroup == null)
			{
				// The base implementation handles the menu for bands that are not library groups,
				// and the method stops here.
				base.OnContextMenuRequested (band, screen);
				return;
			}

			// Called to the library group context menu implementation
			libraryGroup.ShowContextMenu(screen);
		}
		#endregion

		#region Implementation
		// view style
		internal LibraryViewStyle m_ViewStyle;

        /// <summary>
        /// The delegate and the context menu group are runtime state and are left out when the
        /// browser is serialized.
        /// </summary>
        [NonSerialized]
		internal BuildContextMenu    m_DelegateBuildContextMenu;
        [NonSerialized]
        [NReferenceField]
		internal NLibraryGroup	    m_ContextMenuGroup;
		#endregion
	}

	//////////////////////////////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// Represents a library group in a library browser.
	/// </summary>
	public class NLibraryGroup : NNavigationPaneBand, INReferenceProvider, INReferenceHolder
	{
		#region Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		public NLibraryGroup()
		{
			// no library browser
		    m_Browser	= null;

			// no library document
			this.m_Document	= null;

			// create a new library view
			this.m_View		= new NLibraryView();

			// add the view
			this.Controls.Add(this.m_View);

			// fill the whole space
			this.m_View.Dock	= DockStyle.Fill;
		}
		#endregion

		#region INReferenceProvider & INReferenceHolder Implementation
		/// <summary>
		/// INReferenceHolder implementation
		/// </summary>
		public virtual void UpdateReferences(INReferenceProvider provider)
		{
			// set provider
			m_Provider = provider;


			// get library browser
			if (provider != null)
			{
			    // The browser is found by asking the provider for that type, so it is null when
			    // the provider has no browser in its chain.
			    m_Browser = provider.ProvideReference(typeof(NLibraryBrowser)) as NLibraryBrowser;
			}
			else
			{
			    // A null provider also clears the browser reference, and ShowContextMenu depends
			    // on that reference being set.
			    m_Browser = null;
			}
		}

		/// <summary>
		/// INReferenceHolder implementation
		/// </summary>
		public virtual void CreateNonSerializedObjects()
		{
		}

		/// <summary>
		/// INReferenceHolder implementation
		/// </summary>
		public virtual INReferenceProvider GetReferenceProvider()
		{
            // This returns the provider last passed to UpdateReferences, which may be null.
            return m_Provider;
		}

		/// <summary>
		/// INReferenceProvider implementation
		/// </summary>
		public virtual object ProvideReference(Type parentType)
		{
			// if 'this' is instance of parentType return 'this'
			if(parentType.IsInstanceOfType(this))
				return this;
			else
			{
				// A type this group does not match is passed up the provider chain, and null is
				// returned when there is no provider.
				if (m_Provider != null)
					return m_Provider.ProvideReference(parentType);
				else
				    return null;
			}
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Returns a library browser that contains this group.
		/// </summary>
		[Browsable(false)]
		public NLibraryBrowser Browser
		{
			// The browser is null until UpdateReferences has run with a provider that can supply
			// one.
			get
			{
				return this.m_Browser;
			}
		}

		/// <summary>
		/// Gets the view
		/// </summary>
		[Browsable(false)]
		public NLibraryView View
		{
			// The view is created in the constructor and fills the group, so it is never null.
			get
			{
				return this.m_View;
			}
		}

		/// <summary>
		/// Gets/sets the library document.
		/// </summary>
		[Browsable(false)]
		public NLibraryDocument Document
		{
			// The document may be null before OpenLibraryGroup assigns one and after the group is
			// disposed.
			get
			{
				return this.m_Document;
			}
			// Detaching runs before the new value is stored, so the listeners are removed from the
			// old document, which is still in m_Document.
			set
			{
				// if the old document and the new document are same return
				if(NSystem.CompareObjects(this.m_Document, value))
					return;

				// detach from old document
				this.DetachFromDocument();

				// AttachToDocument reads m_Document, so the value must be stored before attaching.
				this.m_Document = value;

				// attach to the new document
				this.AttachToDocument();
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Saves the library group into a library document file specified during the library or by browsing a save file dialog box.
		/// </summary>
		/// <returns></returns>
		public virtual bool SaveLibrary()
		{
			// With no file name, the persistency manager chooses the target, for example through a
			// save dialog.
			NPersistencyManager persistencyManager = new NPersistencyManager();
			
			// The modified flag is cleared only after a successful save, so CloseLibraryGroup
			// still asks about a failed or cancelled save.
			if(persistencyManager.SaveLibraryToFile(this.m_Document))
			{
				this.m_Document.IsModified = false;
				return true;
			}

			// False means nothing was written and the document stays marked as modified.
			return false;
		}
		/// <summary>
		/// Saves the library group into a library document file specified by the user.
		/// </summary>
		/// <param name="fileName">Location to which to save the library.</param>
		/// <returns></returns>
		public virtual bool SaveLibrary(string fileName)
		{
			// This overload saves to the given file instead of letting the manager choose one.
			NPersistencyManager persistencyManager = new NPersistencyManager();
			
			// The modified flag is cleared only when the save to the given file succeeds.
			if(persistencyManager.SaveLibraryToFile(this.m_Document, fileName))
			{
				this.m_Document.IsModified = false;
				return true;
			}

			// False leaves the modified flag as it was.
			return false;
		}
		/// <summary>
		/// Shows a context menu at a specified screen location.
		/// </summary>
		/// <param name="screen">Point that represents a screen coordinate.</param>
		public virtual void ShowContextMenu(Point screen)
		{
			// get the client point
			Point point = this.PointToClient(screen);

			// if the point is within bounds return
			if(this.ClientRectangle.Contains(point))
				return;

			// build the context menu
			NContextMenu menu = this.m_View.BuildContextMenu(this.m_Document);
			
			// don't show it if it is null
			if(menu == null)
				return;

			// set the context menu group
			this.m_Browser.ContextMenuGroup = this;

			// show the context menu
			menu.Show(this.m_View, screen);

			// null the context menu group
			this.m_Browser.ContextMenuGroup = null;
		}
		#endregion
	
		#region Implementation
		// attaches to the document
		protected virtual void AttachToDocument()
		{
			// if the document is null return
			if(this.m_Document == null)
				return;

			// set the document to the view
			this.m_View.Document = this.m_Document;

			// get the event sink service
			NDocumentEventSinkService eventSink = this.m_Document.EventSinkService;

			// if there is event associated listen for events
			if(eventSink != null)
			{
				// add self as handler for certain node events

				// get information when a document attribute value changes
				eventSink.AddNodeEventListener("NodeAttributePropertyChanged", this.m_Document, new NodeAttributePropertyEventHandler(this.OnDocumentAttributePropertyChanged));
				// get information when an attribute name changes
				eventSink.AddNodeEventListener("NodeAttributeChanged", this.m_Document, new NodeAttributeEventHandler(this.OnDocumentAttributeChanged));
			}
		}
		// detaches from old document
		protected virtual void DetachFromDocument()
		{
			// if the document is null return
			if(this.m_Document == null)
				return;

			// detach the view
			this.m_View.Document = null;

			// get the event sink service
			NDocumentEventSinkService eventSink = this.m_Document.EventSinkService;

			// if there is event associated detach from events
			if(eventSink != null)
			{
				// remove self as handler for certain node events
				// get information when a document attribute value changes
				eventSink.RemoveNodeEventListener("NodeAttributePropertyChanged", this.m_Document, new NodeAttributePropertyEventHandler(this.OnDocumentAttributePropertyChanged));
				// get information when an attribute name changes
				eventSink.RemoveNodeEventListener("NodeAttributeChanged", this.m_Document, new NodeAttributeEventHandler(this.OnDocumentAttributeChanged));
			}

			// clear the document
			this.m_Document	= null;
		}

		// when a document attribute property changes
		protected virtual void OnDocumentAttributePropertyChanged(NNodeAttributePropertyEventArgs args)
		{
			// if the changed attribute is title -> update the text
			if(args.AttributeName.StartsWith(NDR.AttributeInfo))
				this.Text = this.m_Document.Info.Title;
		}

		// when an attribute changes
		protected virtual void OnDocumentAttributeChanged(NNodeAttributeEventArgs args)
		{
			// if the changed attribute is title -> update the text
			if(args.AttributeName.StartsWith(NDR.AttributeInfo))
				this.Text = this.m_Document.Info.Title;
		}

		// disposes of resources used
		protected override void Dispose(bool disposing)
		{
			// if disposing, call bye bye
			if(disposing)
			{
				// detach from the document
				this.DetachFromDocument();
			}

			// call base dispose
			base.Dispose(disposing);
		}

        /// <summary>
        /// None of these fields are serialized; the view is rebuilt in the constructor and the
        /// references are restored through UpdateReferences.
        /// </summary>
        [NonSerialized]
		internal NLibraryView      m_View;
        /// <summary>
        /// This is a reference field, so it is filled from the provider chain rather than stored.
        /// </summary>
        [NonSerialized]
        [NReferenceField]
		internal NLibraryBrowser   m_Browser;
        /// <summary>
        /// This is the parent in the reference chain that ProvideReference and GetReferenceProvider
        /// rely on.
        /// </summary>
        [NonSerialized]
        [NReferenceField]
		internal INReferenceProvider m_Provider;
        /// <summary>
        /// The document is attached and detached only through the Document property and Dispose,
        /// which keeps the event listeners in step with it.
        /// </summary>
        [NonSerialized]
		internal NLibraryDocument  m_Document;
		#endregion
	}	
}
