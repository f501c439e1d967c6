namespace BELLERO {
	/// <summary>
	/// A plain count, raised and lowered by one.
	/// </summary>
	public class Counter : ICounter {
		private int count = 0;

		public void Increment() {
			++count;
		}

		public void Decrement() {
			--count;
		}
	}
}
