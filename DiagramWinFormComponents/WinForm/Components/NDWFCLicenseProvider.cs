using System.ComponentModel;
using System.Windows.Forms;
using Nevron.Diagram;

namespace Nevron.Diagram.WinForm.Components
{
	/// <summary>
	/// License provider class for the diagram WinForm components.
	/// </summary>
	public class NDWFCLicenseProvider : Nevron.LicenseProvider
  {
    /// <summary>
    /// The constructor adds no behaviour beyond what the base license provider does.
    /// </summary>
    public NDWFCLicenseProvider()
    {
    }
  }
}
