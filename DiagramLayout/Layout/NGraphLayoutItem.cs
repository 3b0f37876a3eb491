using System;

using Nevron.Diagram.DataStructures;
using Nevron.GraphicsCore;

namespace Nevron.Diagram.Layout
{
	/// <summary>
	/// Represents layout item that holds graph (data structure)
	/// </summary>
	public partial class NGraphLayoutItem : NLayoutItem
	{
		#region Fields

		internal NGraph m_Graph;
		#endregion

		#region Constructors

		/// <summary>
		/// Creates new NGraphLayoutItem.
		/// </summary>
		/// <param name="graph">Graph to use in this layout item</param>
		public NGraphLayoutItem(NGraph graph)
		{
			if(graph == null)
			{
				throw new ArgumentNullException("graph");
			}

			m_Graph = graph;

			NGraphVertexList vertices = graph.Vertices;
			// Every vertex gets a fresh NGraphVertexData in its Tag, replacing any previous tag.
			// The other members cast Tag with "as" and use the result directly, so a vertex added
			// to the graph after construction has no data and fails there.
			for(int i = vertices.Count - 1; i >= 0; i--)
			{
				vertices[i].Tag = new NGraphVertexData();
			}
		}
		#endregion

		#region Randomization

		/// <summary>
		/// Randomizes the position of the graph vertices.
		/// </summary>
		/// <param name="randomArea">The area randomization</param>
		public void RandomizePositions(float randomArea)
		{
			Random random = new Random();

			// get the vertices
			NGraphVertexList vertices = m_Graph.Vertices;
			int nCount = vertices.Count;

			// iterate over each vertex and randomize its location
			for(int nN = 0; nN < nCount; nN ++)
			{
				NGraphVertexData vertexData = vertices[nN].Tag as NGraphVertexData;

				// Locked vertices keep their current position.
				if(vertexData.Locked)
				{
					continue;
				}

				// Random.Next(100) yields 0..99, so each coordinate falls in [randomArea/2,
				// randomArea*1.49). For example, with randomArea 200 the range is 100 to 298; the
				// area is offset, not centred on zero.
				float fX = random.Next (100) * randomArea / 100f + randomArea / 2f;
				float fY = random.Next (100) * randomArea / 100f + randomArea / 2f;

				// Translating by the delta, rather than assigning Location, keeps Bounds moving
				// together with the location.
				float dx = fX - vertexData.m_Location.X;
				float dy = fY - vertexData.m_Location.Y;

				vertexData.Translate(dx, dy);
			}
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Gets the bounding rectangle containing all vertices of the graph.
		/// </summary>
		public override NRectangleF ContentBounds
		{
			get 
			{
				NGraphVertexList vertices = m_Graph.Vertices;
				int nCount = vertices.Count;
				NRectangleF bounds = NRectangleF.Empty;

				// iterate over each vertex and get the bounding rectangle
				for(int nN = 0; nN < nCount; nN ++)
				{
					NGraphVertexData vertexData = vertices[nN].Tag as NGraphVertexData;

					// The first vertex seeds the union, so an Empty rectangle is never merged in.
					// With no vertices the result is NRectangleF.Empty.
					if(nN == 0)
						bounds = vertexData.Bounds;
					else
						bounds = NRectangleF.Union(bounds, vertexData.Bounds);
				}
				return bounds;
			}
		}

		/// <summary>
		/// Gets the graph that this layout item uses.
		/// </summary>
        public NGraph Graph
        {
            get 
            {
                return m_Graph;
            }
        }
		#endregion

		#region Data Model Synchronization
		/// <summary>
		/// Updates the layout item data from its corresponding data model elements.
		/// </summary>
		public override void UpdateFromDOM()
		{
			// get the vertices from the graph
			NGraphVertexList vertices = m_Graph.Vertices;
			
			int iVertex;
			int nCount = vertices.Count;
			NGraphVertexData vertexData;

			// iterate over each vertex
			for(iVertex = 0; iVertex < nCount; iVertex ++ )
			{
				NGraphVertex vertex = vertices[iVertex];
				vertexData = vertex.Tag as NGraphVertexData;
				
				// get the shape from the vertex
				NShape shape = vertex.Shape;

				// update the vertex data
				vertexData.Location = shape.PinPoint;
				// Location takes the pin point and Bounds takes the full shape bounds. Both are in
				// the shape's coordinates, and later translations move them together.
				vertexData.Bounds = shape.Bounds;
			}
		}

		/// <summary>
		/// Updates the model elements from the layout item data
		/// </summary>
		public override void UpdateDOM()
		{
			// get the vertices from the graph
			NGraphVertexList vertices = m_Graph.Vertices;
			
			int iVertex;
			int nCount = vertices.Count;
			NGraphVertexData vertexData;

			// iterate over each vertex
			for(iVertex = 0; iVertex < nCount; iVertex ++ )
			{
				NGraphVertex vertex = vertices[iVertex];
				vertexData = vertex.Tag as NGraphVertexData;
				
				// get the shape from the vertex
				NShape shape = vertex.Shape;

				// update the shape bounds
				shape.Bounds = vertexData.Bounds;
			}
		}

		#endregion

		#region Public Methods
		/// <summary>
		/// Translates the whole item
		/// </summary>
		/// <param name="dx">Delta movement in x</param>
		/// <param name="dy">Delta movement in y</param>
		public override void Translate(float dx, float dy)
		{
			// get the vertices from the graph
			NGraphVertexList vertices = m_Graph.Vertices;
			
			int iVertex;
			int nCount = vertices.Count;
			NGraphVertexData vertexData;

			// iterate over each vertex
			for(iVertex = 0; iVertex < nCount; iVertex ++ )
			{
				vertexData = vertices[iVertex].Tag as NGraphVertexData;
				
				vertexData.Translate(dx, dy);	
			}
		}

		/// <summary>
		/// Does initialization work before an animation step
		/// e.g. stores current locations as starting locations for the next animation.
		/// </summary>
		public override void StartAnimation()
		{
			// get the vertices from the graph
			NGraphVertexList vertices = m_Graph.Vertices;
			
			int iVertex;
			int nCount = vertices.Count;

			// iterate over each vertex
			for(iVertex = 0; iVertex < nCount; iVertex ++)
			{
				NShape shape = vertices[iVertex].Shape;
				NGraphVertexData vertexData = vertices[iVertex].Tag as NGraphVertexData;
				// This must run before Animate, which interpolates from StartLocation to Location.
				vertexData.StartLocation = shape.PinPoint;
			}
		}

		/// <summary>
		/// Does one animation step
		/// </summary>
		/// <param name="percent">If percent == 0 then nothing should be animated, if percent == 1 everything should be in it's final position, for all others value - vertices should be somewhere in between their two end positions</param>
		public override void Animate(float percent)
		{
			// get the vertices from the graph
			NGraphVertexList vertices = m_Graph.Vertices;
			
			int iVertex;
			int nCount = vertices.Count;

			// iterate over each vertex
			for(iVertex = 0; iVertex < nCount; iVertex ++)
			{
				NGraphVertex vertex = vertices[iVertex];

				// obtain the data for the current vertex 
				NGraphVertexData vertexData = vertex.Tag as NGraphVertexData;

				// get the initial and final locations
				NPointF startLocation = vertexData.StartLocation;
				NPointF finalLocation = vertexData.Location;

				// calculate current location
				NPointF currentLocation = new NPointF (startLocation.X + (finalLocation.X - startLocation.X) * percent, 
													startLocation.Y + (finalLocation.Y - startLocation.Y) * percent);

				// align the vertex to the new location
				vertex.Shape.Reposition(CoordinateSystem.Page, currentLocation); 
			}
		}

		/// <summary>
		/// Updates the layout
		/// </summary>
		public virtual void Layout(NForceDirectedLayout layout)
		{
			// The convergence test compares each axis separately against the target force.
			NPointF stopForce = layout.m_StopForce;

			// iterate a number of times
			for(int nIter = 0 ; nIter < layout.m_MaxIterations ; nIter++)
			{
				// calculate all forces and set the new vertex positions
				UpdatePositions(layout);

				// get the maximum force between all vertices and check if the algorithm has converged
				NPointF currentForce = GetMaxForce();

				// if no vertex is moving with more than the target force in any direction return
				if (currentForce.X < stopForce.X && currentForce.Y < stopForce.Y)
					return;

				// do the movement
				Normalize(layout);
			}
		}

		private void UpdatePositions(NForceDirectedLayout layout)
		{
			// tell every vertex to calculate the resulting force on the other vertices
			NGraphVertexList vertices = m_Graph.Vertices;
			int nCount = vertices.Count;
			for(int i = 0; i < nCount; i ++)
			{
				// Each vertex's force is computed from the positions at the start of this pass. No
				// vertex moves until Normalize runs.
				CalculateForce(layout, vertices[i]);
			}
		}

		private NPointF GetMaxForce()
		{
			// The maximum is taken over the size of each component, so forces in the negative
			// direction count as much as positive ones.
			NPointF maxForce = NPointF.Empty;
			NPointF currentForce = NPointF.Empty;
			NGraphVertexList vertices = m_Graph.Vertices;
			
			int nCount = vertices.Count;

			for (int nN = 0; nN < nCount; nN++)
			{
				NGraphVertex vertex = vertices[nN];

				currentForce = (vertex.Tag as NGraphVertexData).CurrentForce;

				if (Math.Abs(currentForce.X) > maxForce.X)
				{
					maxForce.X = Math.Abs(currentForce.X);
				}
				if (Math.Abs(currentForce.Y) > maxForce.Y)
				{
					maxForce.Y = Math.Abs(currentForce.Y);
				}
			}

			return maxForce;
		}

		private void Normalize(NForceDirectedLayout layout)
		{
			NGraphVertexList vertices = m_Graph.Vertices;
			int nCount = vertices.Count;
			for (int nN = 0; nN < nCount; nN++)
			{
				MoveVertex(layout, vertices[nN]);
			}
		}

		private void MoveVertex(NForceDirectedLayout layout, NGraphVertex vertex)
		{
			NGraphVertexData vertexData = vertex.Tag as NGraphVertexData;

			if (vertexData.Locked)
			{
				return;
			}

			float fX = vertexData.m_CurrentForce.X * layout.m_ForceMagnitudeFactor;
			float fY = vertexData.m_CurrentForce.Y * layout.m_ForceMagnitudeFactor;

			// The motion is clamped in both directions.
			if (fX > layout.m_MaxForce.X)
				fX = layout.m_MaxForce.X;
			else if (fX < -layout.m_MaxForce.X)
				fX = -layout.m_MaxForce.X;
			if (fY > layout.m_MaxForce.Y)
				fY = layout.m_MaxForce.Y;
			else if (fY < -layout.m_MaxForce.Y)
				fY = -layout.m_MaxForce.Y;

			// move the vertex
			vertexData.Translate (fX, fY);

			// set the force to zero
			vertexData.m_CurrentForce = NPointF.Empty;
		}

		private NPointF CalculateAttraction(NForceDirectedLayout layout, NGraphVertex vertex)
		{
			NGraphVertexData vertexData = vertex.Tag as NGraphVertexData;

			float dx, dy, r;
			NPointF totalForce = new NPointF (0f, 0f);
			NPointF location = vertexData.m_Location;
			NPointF neighbourLocation = new NPointF (0f, 0f);

			float springLength = layout.m_SpringLength; 
			float springStiffness = layout.m_SpringStiffness;

			float force;

			NGraphVertexList neighbours = vertex.NeighbourVertices;
			int nCount = neighbours.Count;

			for (int i = 0 ; i < nCount ; i++)
			{
				neighbourLocation = (neighbours[i].Tag as NGraphVertexData).Location;

				dx = neighbourLocation.X - location.X;
				dy = neighbourLocation.Y - location.Y;

				// Coincident vertices are given an artificial diagonal offset, which avoids
				// dividing by r = 0 below.
				if (dx == 0 && dy == 0)
				{
					dx = layout.m_MinDelta;
					dy = layout.m_MinDelta;
				}

				r = (float)Math.Sqrt(dx * dx + dy * dy);

				if (layout.m_LogarithmicSprings)
				{
					//not a hook force
					force = springStiffness * (float)Math.Log (r/springLength);
					totalForce.X += force * (dx/r);
					totalForce.Y += force * (dy/r);
				}
				else
				{
					//hook's law
					force = springStiffness * (r - springLength);
					totalForce.X += force * (dx/r);
					totalForce.Y += force * (dy/r);
				} 
			}
			return totalForce;
		}

		private NPointF CalculateRepulsion(NForceDirectedLayout layout, NGraphVertex vertex)
		{
			NGraphVertexData vertexData = vertex.Tag as NGraphVertexData;

			NGraphVertexList vertices = m_Graph.Vertices;
			
			int nCount = vertices.Count;
			NPointF totalForce = new NPointF (0f, 0f);
			NPointF location = vertexData.m_Location, otherLocation = NPointF.Empty;

			float dx, dy;
			float dr;

			float minDelta = layout.m_MinDelta;
			float repulsion = layout.m_ElectricalRepulsion;
			float r;

			for (int i = 0 ; i < nCount ; i ++)
			{
				NGraphVertex otherVertex = vertices[i];
				if(otherVertex == vertex)
				{
					continue;
				}
				otherLocation = (otherVertex.Tag as NGraphVertexData).Location;
				
				dx = location.X - otherLocation.X;
				dy = location.Y - otherLocation.Y;

				// Small offsets are replaced by minDelta with their sign, so near-aligned vertices are
				// pushed apart; only an offset of exactly zero counts as positive.
				if (Math.Abs(dx) < minDelta)
				{
					dx = dx < 0 ? -minDelta : minDelta;
				}

				if (Math.Abs(dy) < minDelta)
				{
					dy = dy < 0 ? -minDelta : minDelta;
				}
				
				r = (float)Math.Sqrt(dx * dx + dy * dy);
			

				// repulsion·d/r³ is an inverse-square repulsion along the unit vector d/r. For example,
				// repulsion = 1000 and d = (10,0) give 1000·10/1000 = 10.
				dr = r * r * r;

				totalForce.X += repulsion * dx / dr;
				totalForce.Y += repulsion * dy / dr;
			}
			return totalForce;
		}

		#endregion		
	}
}
