using Nevron.GraphicsCore;
using Nevron.Diagram.DataStructures;



namespace Nevron.Diagram.Layout
{
	/// <summary>
	/// NTreeVertexData represents the data stored in an NTreeVertex tag, used in an NTreeLayoutItem.
	/// </summary>
	public class NTreeVertexData
	{
		#region Fields

		internal NRectangleF m_BoundsRelToParent;
		/// <summary>
		/// These are the bounds saved at the start of an animation, and they serve as its starting
		/// point.
		/// </summary>
		internal NRectangleF m_StartBoundsRelToParent;
		#endregion

		#region Constructors and Destructor
		/// <summary>
		/// Creates new NTreeVertexData.
		/// </summary>
		public NTreeVertexData()
		{
			m_BoundsRelToParent = NRectangleF.Empty;
			m_StartBoundsRelToParent = NRectangleF.Empty;
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Gets or sets the bounds of this tree vertex.
		/// </summary>
		public NRectangleF Bounds
		{
			get 
			{
				return m_BoundsRelToParent;
			}
			set
			{
				m_BoundsRelToParent = value;
			}
		}

		/// <summary>
		/// Gets or set the bounds, that this vertex had at the beginning of the animation.
		/// </summary>
		public NRectangleF StartBounds
		{
			get 
			{
				return m_StartBoundsRelToParent;
			}
			set
			{
				m_StartBoundsRelToParent = value;
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Translates this object by dx and dy.
		/// </summary>
		public void Translate(float dx, float dy)
		{	
			// Only the current bounds move. StartBounds keeps the animation's starting position.
			m_BoundsRelToParent.Translate (dx, dy);
		}
		#endregion
	}
}
