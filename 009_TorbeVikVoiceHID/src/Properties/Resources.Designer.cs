namespace TorbeVik.Voice.HID.Properties {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TorbeVik.Voice.HID.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

		public static string MinozaDirectRecDR1200_Description {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR1200_Description", resourceCulture);
			}
		} 
		
		public static string MinozaDirectRecDR1200_P_F1 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR1200_P_F1", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR1200_P_F2 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR1200_P_F2", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR1200_P_F3 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR1200_P_F3", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR1200_P_F4 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR1200_P_F4", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR1200_P_FASTFORWARD {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR1200_P_FASTFORWARD", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR1200_P_INSOVR {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR1200_P_INSOVR", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR1200_P_NEWLINE {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR1200_P_NEWLINE", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR1200_P_PLAY {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR1200_P_PLAY", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR1200_P_RECORD {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR1200_P_RECORD", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR1200_P_REWIND {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR1200_P_REWIND", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR1200_R_F1 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR1200_R_F1", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR1200_R_F2 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR1200_R_F2", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR1200_R_F3 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR1200_R_F3", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR1200_R_F4 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR1200_R_F4", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR1200_R_FASTFORWARD {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR1200_R_FASTFORWARD", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR1200_R_INSOVR {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR1200_R_INSOVR", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR1200_R_NEWLINE {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR1200_R_NEWLINE", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR1200_R_PLAY {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR1200_R_PLAY", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR1200_R_RECORD {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR1200_R_RECORD", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR1200_R_REWIND {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR1200_R_REWIND", resourceCulture);
			}
		} 
		 
		 
		public static System.Drawing.Bitmap MinozaDirectRecDR1200Img_Icon {
			get {
				object obj = ResourceManager.GetObject("MinozaDirectRecDR1200Img_Icon", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2100_Description {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2100_Description", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2100_P_COMMAND {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2100_P_COMMAND", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2100_P_F1 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2100_P_F1", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2100_P_F2 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2100_P_F2", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2100_P_F3 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2100_P_F3", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2100_P_F4 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2100_P_F4", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2100_P_FASTFORWARD {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2100_P_FASTFORWARD", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2100_P_INSOVR {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2100_P_INSOVR", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2100_P_NEWLINE {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2100_P_NEWLINE", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2100_P_PLAY {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2100_P_PLAY", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2100_P_RECORD {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2100_P_RECORD", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2100_P_REWIND {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2100_P_REWIND", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2100_P_REWIND_ON_SLIDE {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2100_P_REWIND_ON_SLIDE", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2100_P_STOP {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2100_P_STOP", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2100_R_COMMAND {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2100_R_COMMAND", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2100_R_F1 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2100_R_F1", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2100_R_F2 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2100_R_F2", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2100_R_F3 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2100_R_F3", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2100_R_F4 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2100_R_F4", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2100_R_FASTFORWARD {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2100_R_FASTFORWARD", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2100_R_INSOVR {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2100_R_INSOVR", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2100_R_NEWLINE {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2100_R_NEWLINE", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2100_R_PLAY {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2100_R_PLAY", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2100_R_RECORD {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2100_R_RECORD", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2100_R_REWIND {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2100_R_REWIND", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2100_R_REWIND_ON_SLIDE {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2100_R_REWIND_ON_SLIDE", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2100_R_STOP {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2100_R_STOP", resourceCulture);
			}
		} 
		 
		 
		public static System.Drawing.Bitmap MinozaDirectRecDR2100Img_Icon {
			get {
				object obj = ResourceManager.GetObject("MinozaDirectRecDR2100Img_Icon", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2200_Description {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2200_Description", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2200_P_COMMAND {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2200_P_COMMAND", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2200_P_F1 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2200_P_F1", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2200_P_F2 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2200_P_F2", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2200_P_F3 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2200_P_F3", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2200_P_F4 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2200_P_F4", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2200_P_FASTFORWARD {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2200_P_FASTFORWARD", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2200_P_INSOVR {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2200_P_INSOVR", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2200_P_NEWLINE {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2200_P_NEWLINE", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2200_P_PLAY {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2200_P_PLAY", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2200_P_RECORD {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2200_P_RECORD", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2200_P_REWIND {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2200_P_REWIND", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2200_P_REWIND_ON_SLIDE {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2200_P_REWIND_ON_SLIDE", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2200_P_STOP {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2200_P_STOP", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2200_R_COMMAND {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2200_R_COMMAND", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2200_R_F1 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2200_R_F1", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2200_R_F2 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2200_R_F2", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2200_R_F3 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2200_R_F3", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2200_R_F4 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2200_R_F4", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2200_R_FASTFORWARD {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2200_R_FASTFORWARD", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2200_R_INSOVR {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2200_R_INSOVR", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2200_R_NEWLINE {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2200_R_NEWLINE", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2200_R_PLAY {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2200_R_PLAY", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2200_R_RECORD {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2200_R_RECORD", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2200_R_REWIND {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2200_R_REWIND", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2200_R_REWIND_ON_SLIDE {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2200_R_REWIND_ON_SLIDE", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2200_R_STOP {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2200_R_STOP", resourceCulture);
			}
		} 
		 
		 
		public static System.Drawing.Bitmap MinozaDirectRecDR2200Img_Icon {
			get {
				object obj = ResourceManager.GetObject("MinozaDirectRecDR2200Img_Icon", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2300_Description {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2300_Description", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2300_P_COMMAND {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2300_P_COMMAND", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2300_P_F1 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2300_P_F1", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2300_P_F2 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2300_P_F2", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2300_P_F3 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2300_P_F3", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2300_P_F4 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2300_P_F4", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2300_P_FASTFORWARD {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2300_P_FASTFORWARD", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2300_P_INSOVR {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2300_P_INSOVR", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2300_P_NEWLINE {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2300_P_NEWLINE", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2300_P_PLAY {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2300_P_PLAY", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2300_P_RECORD {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2300_P_RECORD", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2300_P_REWIND {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2300_P_REWIND", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2300_P_REWIND_ON_SLIDE {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2300_P_REWIND_ON_SLIDE", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2300_P_STOP {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2300_P_STOP", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2300_R_COMMAND {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2300_R_COMMAND", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2300_R_F1 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2300_R_F1", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2300_R_F2 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2300_R_F2", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2300_R_F3 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2300_R_F3", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2300_R_F4 {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2300_R_F4", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2300_R_FASTFORWARD {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2300_R_FASTFORWARD", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2300_R_INSOVR {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2300_R_INSOVR", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2300_R_NEWLINE {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2300_R_NEWLINE", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2300_R_PLAY {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2300_R_PLAY", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2300_R_RECORD {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2300_R_RECORD", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2300_R_REWIND {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2300_R_REWIND", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2300_R_REWIND_ON_SLIDE {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2300_R_REWIND_ON_SLIDE", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecDR2300_R_STOP {
			get {
				return ResourceManager.GetString("MinozaDirectRecDR2300_R_STOP", resourceCulture);
			}
		} 
		 
		 
		public static System.Drawing.Bitmap MinozaDirectRecDR2300Img_Icon {
			get {
				object obj = ResourceManager.GetObject("MinozaDirectRecDR2300Img_Icon", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4010_Description {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4010_Description", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4010_P_COMMAND {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4010_P_COMMAND", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4010_P_F1 {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4010_P_F1", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4010_P_F2 {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4010_P_F2", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4010_P_F3 {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4010_P_F3", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4010_P_F4 {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4010_P_F4", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4010_P_FASTFORWARD {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4010_P_FASTFORWARD", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4010_P_INSOVR {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4010_P_INSOVR", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4010_P_NEWLINE {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4010_P_NEWLINE", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4010_P_PLAY {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4010_P_PLAY", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4010_P_RECORD {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4010_P_RECORD", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4010_P_REWIND {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4010_P_REWIND", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4010_R_COMMAND {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4010_R_COMMAND", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4010_R_F1 {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4010_R_F1", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4010_R_F2 {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4010_R_F2", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4010_R_F3 {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4010_R_F3", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4010_R_F4 {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4010_R_F4", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4010_R_FASTFORWARD {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4010_R_FASTFORWARD", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4010_R_INSOVR {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4010_R_INSOVR", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4010_R_NEWLINE {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4010_R_NEWLINE", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4010_R_PLAY {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4010_R_PLAY", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4010_R_RECORD {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4010_R_RECORD", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4010_R_REWIND {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4010_R_REWIND", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4015_Description {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4015_Description", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4015_P_COMMAND {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4015_P_COMMAND", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4015_P_F1 {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4015_P_F1", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4015_P_F2 {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4015_P_F2", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4015_P_F3 {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4015_P_F3", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4015_P_F4 {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4015_P_F4", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4015_P_FASTFORWARD {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4015_P_FASTFORWARD", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4015_P_INSOVR {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4015_P_INSOVR", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4015_P_NEWLINE {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4015_P_NEWLINE", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4015_P_PLAY {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4015_P_PLAY", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4015_P_RECORD {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4015_P_RECORD", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4015_P_REWIND {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4015_P_REWIND", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4015_R_COMMAND {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4015_R_COMMAND", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4015_R_F1 {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4015_R_F1", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4015_R_F2 {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4015_R_F2", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4015_R_F3 {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4015_R_F3", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4015_R_F4 {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4015_R_F4", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4015_R_FASTFORWARD {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4015_R_FASTFORWARD", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4015_R_INSOVR {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4015_R_INSOVR", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4015_R_NEWLINE {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4015_R_NEWLINE", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4015_R_PLAY {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4015_R_PLAY", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4015_R_RECORD {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4015_R_RECORD", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4015_R_REWIND {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4015_R_REWIND", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4110_Description {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4110_Description", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4110_P_COMMAND {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4110_P_COMMAND", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4110_P_F1 {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4110_P_F1", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4110_P_F2 {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4110_P_F2", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4110_P_F3 {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4110_P_F3", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4110_P_F4 {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4110_P_F4", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4110_P_FASTFORWARD {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4110_P_FASTFORWARD", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4110_P_INSOVR {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4110_P_INSOVR", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4110_P_NEWLINE {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4110_P_NEWLINE", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4110_P_PLAY {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4110_P_PLAY", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4110_P_RECORD {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4110_P_RECORD", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4110_P_REWIND {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4110_P_REWIND", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4110_P_REWIND_ON_SLIDE {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4110_P_REWIND_ON_SLIDE", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4110_P_STOP {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4110_P_STOP", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4110_R_COMMAND {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4110_R_COMMAND", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4110_R_F1 {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4110_R_F1", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4110_R_F2 {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4110_R_F2", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4110_R_F3 {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4110_R_F3", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4110_R_F4 {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4110_R_F4", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4110_R_FASTFORWARD {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4110_R_FASTFORWARD", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4110_R_INSOVR {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4110_R_INSOVR", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4110_R_NEWLINE {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4110_R_NEWLINE", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4110_R_PLAY {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4110_R_PLAY", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4110_R_RECORD {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4110_R_RECORD", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4110_R_REWIND {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4110_R_REWIND", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4110_R_REWIND_ON_SLIDE {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4110_R_REWIND_ON_SLIDE", resourceCulture);
			}
		} 
		 
		 
		public static string MinozaDirectRecRM4110_R_STOP {
			get {
				return ResourceManager.GetString("MinozaDirectRecRM4110_R_STOP", resourceCulture);
			}
		}
	}
}
