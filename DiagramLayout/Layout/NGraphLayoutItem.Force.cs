using Nevron.Diagram.DataStructures;
using Nevron.GraphicsCore;

namespace Nevron.Diagram.Layout
{
	public partial class NGraphLayoutItem
	{
		#region Force
		/// <summary>
		/// Stores on the vertex data the force acting on the vertex: the pull of the springs to
		/// its neighbours plus the push of all other vertices.
		/// </summary>
		private void CalculateForce(NForceDirectedLayout layout, NGraphVertex vertex)
		{
			NPointF attraction = CalculateAttraction(layout, vertex);
			NPointF repulsion = CalculateRepulsion(layout, vertex);

			NGraphVertexData vertexData = vertex.Tag as NGraphVertexData;
			vertexData.m_CurrentForce = new NPointF(attraction.X + repulsion.X, attraction.Y + repulsion.Y);
		}
		#endregion
	}
}
