/*
 * Exposes the app's generated Android resource identifiers under the DaltaLia namespace.
 */
using Android.Runtime;

namespace DaltaLia {
	#region Resource Support

	public class Resource : global::_Microsoft.Android.Resource.Designer.Resource {
		public Resource () : base ()
		{
		}
	}

	#endregion
}
