/*
 * Holds one shared instance, created when the type initialises and returned by Get.
 */
namespace BELLERO {
	// ModalDialogの数を数えます。PopupMenuが開いているか調べるのに使う。
	public class ModalCounter : Counter {
		private static ModalCounter singleton = new ModalCounter();

		public static ModalCounter Get {
			get { return singleton; }
		}
	}
}
