using Nevron.Diagram.DataStructures;
using Nevron.GraphicsCore;

namespace Nevron.Diagram.Layout
{
	/// <summary>
	/// Data used to layout vertices in an NGraphLayoutItem.
	/// </summary>
	public class NGraphVertexData
	{
		#region Fields

		/// <summary>
		/// These are bounds relative to the parent, and they must move in step with m_Location;
		/// Translate keeps that pairing.
		/// </summary>
		internal NRectangleF m_BoundsRelToParent;
		internal NPointF m_Location;
		internal NPointF m_StartLocation;
		/// <summary>
		/// The force is accumulated during a layout pass and reset after the vertex is moved.
		/// </summary>
		internal NPointF m_CurrentForce;
		/// <summary>
		/// A locked vertex is skipped by randomization and by force moves. Whole-item Translate
		/// still moves it.
		/// </summary>
		internal bool m_Locked;
		#endregion

		#region Constructors and Destructor
		
		/// <summary>
		/// Creates new NGraphVertexData.
		/// </summary>
		public NGraphVertexData()
		{
			m_Location = NPointF.Empty;
			m_StartLocation = NPointF.Empty;
			m_CurrentForce = NPointF.Empty;
			m_Locked = false;
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Gets or sets the location of this vertex.
		/// </summary>
		public NPointF Location
		{
			get 
			{
				return m_Location;
			}
			set
			{
				m_Location = value;
			}
		}

		/// <summary>
		/// Gets or sets bounding rectangle for this vertex.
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
		/// The location that the vertex starts at in this animation.
		/// </summary>
		public NPointF StartLocation
        {
            get 
            {
                return m_StartLocation;
            }
            set
            {
                m_StartLocation = value;
            }
        }

		/// <summary>
		/// Gets or sets the force applied to this vertex.
		/// </summary>
		public NPointF CurrentForce
		{
			get 
			{
				return m_CurrentForce;
			}
			set
			{
				m_CurrentForce = value;
			}
		}

		/// <summary>
		/// Gets or sets whether this vertex is Locked.
		/// </summary>
		public bool Locked
        {
            get 
            {
                return m_Locked;
            }
            set
            {
                m_Locked = value;
            }
        }

		#endregion

		#region Public Methods
		/// <summary>
		/// Translates this vertex by dx and dy
		/// </summary>
		public void Translate(float dx, float dy)
		{	
			// The location and the bounds are shifted by the same delta, so their relative offset
			// is preserved.
			m_Location.Translate (dx, dy);
			m_BoundsRelToParent.Translate (dx, dy);
		}
		#endregion
	}
}
