/*
 * Declares an empty public class that carries no members or behavior.
 */
namespace Nevron.Diagram.Layout
{
	#region NDiagramLayoutLoadAssemblyType
	public class NDiagramLayoutLoadAssemblyType
	{
	}
	#endregion
}
