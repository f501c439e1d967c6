/*
 * Contract for an object whose count can be stepped up or down by one call each.
 */
namespace BELLERO {
	public interface ICounter {
		void Increment();
		void Decrement();
	}
}
