namespace TorbeVik.Voice.Update.Properties {
    /// <summary>
    ///   Strongly typed access to the strings of Resources.resx and its culture files.
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("TorbeVik.Voice.Update.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Asks the user to close the application before the update.
        /// </summary>
        internal static string Text_Ukoncovanie {
            get {
                return ResourceManager.GetString("Text_Ukoncovanie");
            }
        }
        
        /// <summary>
        ///   Tells that the updater waits for the application to end.
        /// </summary>
        internal static string Text_CakanieNaKoniec {
            get {
                return ResourceManager.GetString("Text_CakanieNaKoniec");
            }
        }
    }
}
