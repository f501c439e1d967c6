namespace BELLERO.Net.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        internal Resources() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("KeywordTool.BELLERO.Net.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        internal static string StringCaptionFormAddFavoriteForEdit {
            get {
                return ResourceManager.GetString("StringCaptionFormAddFavoriteForEdit", resourceCulture);
            }
        }
        internal static string StringColFavoriteName {
            get {
                return ResourceManager.GetString("StringColFavoriteName", resourceCulture);
            }
        }
        internal static string StringErrInsertCutNone {
            get {
                return ResourceManager.GetString("StringErrInsertCutNone", resourceCulture);
            }
        }
        internal static string StringErrInsertMultiPos {
            get {
                return ResourceManager.GetString("StringErrInsertMultiPos", resourceCulture);
            }
        }
    }
}
