// Stand-in for three interfaces of Internet Explorer's COM type library (mshtml), which no package serves: declarations only.
using System.Runtime.InteropServices;

namespace mshtml {
	[ComImport, Guid("3050F5DA-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IHTMLDOMNode {
	}

	[ComImport, Guid("3050F4A3-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IHTMLRect {
	}

	[ComImport, Guid("3050F4A4-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IHTMLRectCollection {
	}
}
