using _Microsoft.Android.Resource.Designer;
namespace M_AkkadianWriting {
	public class Resource : global::_Microsoft.Android.Resource.Designer.ResourceConstant {
		public Resource() {
		}
	}
}
