using System;

namespace BELLERO {
	/// <summary>
	/// Counts up on creation and down once on Dispose, so a using block holds the count for its
	/// whole body.
	/// </summary>
	public class ReferenceCounter : IDisposable {
		private ICounter counter;

		public ReferenceCounter(ICounter counter) {
			this.counter = counter;
			counter.Increment();
		}

		public void Dispose() {
			if (counter != null) {
				counter.Decrement();
				counter = null;
			}
		}
	}
}
