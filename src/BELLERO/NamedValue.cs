namespace BELLERO {
	/// <summary>
	/// A value with the name it is shown under; list and combo boxes show it through ToString.
	/// </summary>
	public class NamedValue<T> {
		public string Name;
		public T Value;

		public NamedValue() {
		}

		public NamedValue(string name, T value) {
			this.Name = name;
			this.Value = value;
		}

		public override string ToString() {
			return Name;
		}
	}
}
