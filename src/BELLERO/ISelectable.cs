/*
 * Contract for items that expose a selection flag which can be read and set.
 */
namespace BELLERO {
	public interface ISelectable {
		bool IsSelected {get;set;}
	}
}
