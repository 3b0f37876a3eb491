namespace Nevron.CustomActions.CreateNevronTemp
{
	/// <summary>
	/// Summary description for NAspNetManager.
	/// </summary>
	internal class NAspNetManager
	{
		/// <summary>
		/// Holds no state or behaviour; nothing constructs it.
		/// </summary>
		public NAspNetManager()
		{
		}
	}
}
