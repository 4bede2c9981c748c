using System.Globalization;
using System.Resources;

namespace SurfaceChart.Properties;

[System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[System.Diagnostics.DebuggerNonUserCode]
internal class Resources
{
	private static ResourceManager resourceMan;
	private static CultureInfo resourceCulture;

	internal Resources()
	{
	}

	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	internal static ResourceManager ResourceManager
	{
		get
		{
			if (resourceMan == null)
				resourceMan = new ResourceManager("SurfaceChart.Properties.Resources", typeof(Resources).Assembly);

			return resourceMan;
		}
	}

	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	internal static CultureInfo Culture
	{
		get { return resourceCulture; }
		set { resourceCulture = value; }
	}
}
