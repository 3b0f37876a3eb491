/*
 * Holds the names given to layout transactions; the table layout passes TransactionTableLayout to
 * StartTransaction.
 */
using System.ComponentModel;

namespace Nevron.Diagram.Layout
{
	#region NDLR
	//=================================================================
	// Implement the diagram layout resources as a PSEUDO-CLASS
	//=================================================================
	public sealed class NDLR
	{
		#region Constructors
		/// <summary>
		/// Hidden from editor completion, since every member is static and an instance carries
		/// nothing.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public NDLR()
		{
		}
		#endregion

		public static string TransactionTreeLayout = "Tree layout";
		public static string TransactionTableLayout = "Table layout";
		public static string TransactionForceDirectedLayout = "Force directed layout";
	}
	#endregion
}
