namespace TelvoLor.Properties
{
	/// <summary>
	/// The images of Resources.resx (blank placeholders in Resources/).
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[System.Diagnostics.DebuggerNonUserCode()]
	internal class Resources
	{
		private static System.Resources.ResourceManager resourceMan;

		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new System.Resources.ResourceManager("TelvoLor.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		internal static System.Drawing.Bitmap TruePixDisplayMultiMode
		{
			get
			{
				return ((System.Drawing.Bitmap)(ResourceManager.GetObject("TruePixDisplayMultiMode")));
			}
		}

		internal static System.Drawing.Bitmap WaitingForData
		{
			get
			{
				return ((System.Drawing.Bitmap)(ResourceManager.GetObject("WaitingForData")));
			}
		}

		internal static System.Drawing.Bitmap WaitingForData2
		{
			get
			{
				return ((System.Drawing.Bitmap)(ResourceManager.GetObject("WaitingForData2")));
			}
		}
	}
}
