// Stand-in for the diagram engine's base library (namespace Nevron and the assembly markers), not the real one.
// Only the members the diagram components call: the reference holder and provider interfaces through
// which components find each other, an object comparison, and the classes a component creates to
// make sure an assembly is loaded (here they do nothing more than exist).
using System;
using System.Runtime.CompilerServices;

// The WinForms view stand-in draws and edits the model through its internal members.
[assembly: InternalsVisibleTo("DiagramViewStandIn")]

namespace Nevron
{
	#region INReferenceProvider
	/// <summary>
	/// Gives out the object of a type that it knows, or null.
	/// </summary>
	public interface INReferenceProvider
	{
		object ProvideReference(Type parentType);
	}
	#endregion

	#region INReferenceHolder
	/// <summary>
	/// Holds references to other objects, which it takes from a reference provider.
	/// </summary>
	public interface INReferenceHolder
	{
		void UpdateReferences(INReferenceProvider provider);
		void CreateNonSerializedObjects();
		INReferenceProvider GetReferenceProvider();
	}
	#endregion

	#region NSystem
	public sealed class NSystem
	{
		/// <summary>
		/// Two nulls are equal; otherwise the objects decide by Equals.
		/// </summary>
		public static bool CompareObjects(object a, object b)
		{
			if (a == null)
				return b == null;
			return a.Equals(b);
		}
	}
	#endregion

	#region NSystemLoadAssemblyType
	/// <summary>
	/// Created by components so that the base library is loaded.
	/// </summary>
	public class NSystemLoadAssemblyType
	{
	}
	#endregion
}

namespace Nevron.Diagram
{
	#region NDiagramLoadAssemblyType
	/// <summary>
	/// Created by components so that the diagram engine is loaded.
	/// </summary>
	public class NDiagramLoadAssemblyType
	{
	}
	#endregion
}

namespace Nevron.Diagram.Shapes
{
	#region NDiagramShapesLoadAssemblyType
	/// <summary>
	/// Created by components so that the shape factories are loaded.
	/// </summary>
	public class NDiagramShapesLoadAssemblyType
	{
	}
	#endregion
}

namespace Nevron.Diagram.Templates
{
	#region NDiagramTemplatesLoadAssemblyType
	/// <summary>
	/// Created by components so that the templates are loaded.
	/// </summary>
	public class NDiagramTemplatesLoadAssemblyType
	{
	}
	#endregion
}

namespace Nevron.Presentation
{
	#region NPresentationLoadAssemblyType
	/// <summary>
	/// Created by components so that the presentation library is loaded.
	/// </summary>
	public class NPresentationLoadAssemblyType
	{
	}
	#endregion
}
