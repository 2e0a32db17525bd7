namespace AudioControl.Properties {
    /// <summary>
    ///   Strongly typed access to the strings of Resources.resx.
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("AudioControl.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Regular expressions matched against the lower-case capture device name, separated with ';'.
        /// </summary>
        internal static string DeviceIds {
            get {
                return ResourceManager.GetString("DeviceIds");
            }
        }
        
        /// <summary>
        ///   Display names paired by position with DeviceIds, separated with ';'.
        /// </summary>
        internal static string DeviceNames {
            get {
                return ResourceManager.GetString("DeviceNames");
            }
        }
    }
}
