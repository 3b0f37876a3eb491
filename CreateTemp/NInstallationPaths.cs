using System;

namespace Nevron.CustomActions
{
	/// <summary>
	/// The folders and virtual paths of the product, relative to the installation folder.
	/// </summary>
	public class NInstallationPaths
	{
		/// <summary>
		/// The folder of the component libraries.
		/// </summary>
		public static string NevronBin = "Bin";
		public static string NevronChartExamplesRoot = @"Examples\Chart\";
		public static string NevronDiagramExamplesRoot = @"Examples\Diagram\";
		public static string NevronWebChartExamplesVirtualPathRoot = "ChartWebExamples";
		public static string NevronWebDiagramExamplesVirtualPathRoot = "DiagramWebExamples";
	}
}
