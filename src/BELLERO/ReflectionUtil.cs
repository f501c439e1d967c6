/*
 * Reads metadata of the assembly that contains this class, which need not be the entry executable,
 * through Assembly.GetExecutingAssembly.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace BELLERO {
	public class ReflectionUtil {
		// アセンブリ情報やらの管理。

		public static T GetAttribute<T>() where T : Attribute {
			return (T)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(T));
		}

		public static string AssemblyProduct() {
			AssemblyProductAttribute aspa = GetAttribute<AssemblyProductAttribute>();
			// If the attribute is absent, GetAttribute returns null and reading Product throws
			// NullReferenceException; AssemblyGuid behaves the same way.
			return aspa.Product;
		}

		public static Version AssemblyVersion() {
			Assembly assm = Assembly.GetExecutingAssembly();
			return assm.GetName().Version;
		}

        public static string AssemblyGuid() {
            Assembly assm = Assembly.GetExecutingAssembly();
            GuidAttribute attr = Attribute.GetCustomAttribute(assm, typeof(GuidAttribute)) as GuidAttribute;
            return attr.Value;
        }
	}
}
