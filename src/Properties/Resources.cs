namespace LightsOut.Properties {
    #region Class Resources
    
    /// <summary>
    /// Strongly typed access to the LightsOut.Properties.Resources resources in this assembly.
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager _resMgr;
        
        private static global::System.Globalization.CultureInfo _resCulture;
        
        internal Resources() {}
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Created on first access and cached. The base name must match the embedded
                // resource's name, or lookups find nothing.
                if ((_resMgr == null)) {
                    _resMgr = new global::System.Resources.ResourceManager("LightsOut.Properties.Resources", typeof(Resources).Assembly);
                }
                return _resMgr;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread&apos;s CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            // Null until set; stored for lookups made through this class.
            get {
                return _resCulture;
            }
            set {
                _resCulture = value;
            }
        }
    }
    #endregion
}
