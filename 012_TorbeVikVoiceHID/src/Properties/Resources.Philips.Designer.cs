namespace TorbeVik.Voice.HID.Properties {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    public partial class Resources {
        

        public static string FootHIDDevicePhilips_P_LEFT {
            get {
                return ResourceManager.GetString("FootHIDDevicePhilips_P_LEFT", resourceCulture);
            }
        }
        
        public static string FootHIDDevicePhilips_P_MIDDLE {
            get {
                return ResourceManager.GetString("FootHIDDevicePhilips_P_MIDDLE", resourceCulture);
            }
        }
        
        public static string FootHIDDevicePhilips_P_MIDDLE_BASE {
            get {
                return ResourceManager.GetString("FootHIDDevicePhilips_P_MIDDLE_BASE", resourceCulture);
            }
        }
        
        public static string FootHIDDevicePhilips_P_MIDDLE_SMALL {
            get {
                return ResourceManager.GetString("FootHIDDevicePhilips_P_MIDDLE_SMALL", resourceCulture);
            }
        }
        
        public static string FootHIDDevicePhilips_P_RIGHT {
            get {
                return ResourceManager.GetString("FootHIDDevicePhilips_P_RIGHT", resourceCulture);
            }
        }
        
        public static string FootHIDDevicePhilips_R_LEFT {
            get {
                return ResourceManager.GetString("FootHIDDevicePhilips_R_LEFT", resourceCulture);
            }
        }
        
        public static string FootHIDDevicePhilips_R_MIDDLE {
            get {
                return ResourceManager.GetString("FootHIDDevicePhilips_R_MIDDLE", resourceCulture);
            }
        }
        
        public static string FootHIDDevicePhilips_R_MIDDLE_BASE {
            get {
                return ResourceManager.GetString("FootHIDDevicePhilips_R_MIDDLE_BASE", resourceCulture);
            }
        }
        
        public static string FootHIDDevicePhilips_R_MIDDLE_SMALL {
            get {
                return ResourceManager.GetString("FootHIDDevicePhilips_R_MIDDLE_SMALL", resourceCulture);
            }
        }
        
        public static string FootHIDDevicePhilips_R_RIGHT {
            get {
                return ResourceManager.GetString("FootHIDDevicePhilips_R_RIGHT", resourceCulture);
            }
        }
        
        public static string FootHIDDevicePhilips2310_Description {
            get {
                return ResourceManager.GetString("FootHIDDevicePhilips2310_Description", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap FootHIDDevicePhilips2310Img_Icon {
            get {
                object obj = ResourceManager.GetObject("FootHIDDevicePhilips2310Img_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string FootHIDDevicePhilips2320_Description {
            get {
                return ResourceManager.GetString("FootHIDDevicePhilips2320_Description", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap FootHIDDevicePhilips2320Img_Icon {
            get {
                object obj = ResourceManager.GetObject("FootHIDDevicePhilips2320Img_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string FootHIDDevicePhilips2330_Description {
            get {
                return ResourceManager.GetString("FootHIDDevicePhilips2330_Description", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap FootHIDDevicePhilips2330Img_Icon {
            get {
                object obj = ResourceManager.GetObject("FootHIDDevicePhilips2330Img_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string FootHIDDevicePhilipsACC2310_Description {
            get {
                return ResourceManager.GetString("FootHIDDevicePhilipsACC2310_Description", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap FootHIDDevicePhilipsACC2310Img_Icon {
            get {
                object obj = ResourceManager.GetObject("FootHIDDevicePhilipsACC2310Img_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string SpeechMikeHIDDevicePhilips_P_COMMAND {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_P_COMMAND", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_P_DOCKING {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_P_DOCKING", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_P_F1 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_P_F1", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_P_F2 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_P_F2", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_P_F3 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_P_F3", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_P_F4 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_P_F4", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_P_FASTFORWARD {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_P_FASTFORWARD", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_P_FASTFORWARD_ON_SLIDE {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_P_FASTFORWARD_ON_SLIDE", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_P_INSOVR {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_P_INSOVR", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_P_INSTR {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_P_INSTR", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_P_INSTR_LONG {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_P_INSTR_LONG", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_P_NEWLINE {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_P_NEWLINE", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_P_NEWLINE_PRIO {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_P_NEWLINE_PRIO", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_P_PLAY {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_P_PLAY", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_P_PLAY_ON_SLIDE {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_P_PLAY_ON_SLIDE", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_P_RECORD {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_P_RECORD", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_P_RECORD_ON_SLIDE {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_P_RECORD_ON_SLIDE", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_P_REWIND {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_P_REWIND", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_P_REWIND_ON_SLIDE {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_P_REWIND_ON_SLIDE", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_P_STOP_ON_SLIDE {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_P_STOP_ON_SLIDE", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_P_UNDOCKING {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_P_UNDOCKING", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_R_COMMAND {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_R_COMMAND", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_R_DOCKING {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_R_DOCKING", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_R_F1 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_R_F1", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_R_F2 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_R_F2", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_R_F3 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_R_F3", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_R_F4 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_R_F4", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_R_FASTFORWARD {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_R_FASTFORWARD", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_R_FASTFORWARD_ON_SLIDE {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_R_FASTFORWARD_ON_SLIDE", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_R_INSOVR {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_R_INSOVR", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_R_INSTR {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_R_INSTR", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_R_INSTR_LONG {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_R_INSTR_LONG", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_R_NEWLINE {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_R_NEWLINE", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_R_NEWLINE_PRIO {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_R_NEWLINE_PRIO", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_R_PLAY {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_R_PLAY", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_R_PLAY_ON_SLIDE {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_R_PLAY_ON_SLIDE", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_R_RECORD {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_R_RECORD", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_R_RECORD_ON_SLIDE {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_R_RECORD_ON_SLIDE", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_R_REWIND {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_R_REWIND", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_R_REWIND_ON_SLIDE {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_R_REWIND_ON_SLIDE", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_R_STOP_ON_SLIDE {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_R_STOP_ON_SLIDE", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips_R_UNDOCKING {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips_R_UNDOCKING", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3000_Description {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3000_Description", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap SpeechMikeHIDDevicePhilips3000Img_Icon {
            get {
                object obj = ResourceManager.GetObject("SpeechMikeHIDDevicePhilips3000Img_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3010_Description {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3010_Description", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap SpeechMikeHIDDevicePhilips3010Img_Icon {
            get {
                object obj = ResourceManager.GetObject("SpeechMikeHIDDevicePhilips3010Img_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3020_Description {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3020_Description", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3020_P_DOCKING {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3020_P_DOCKING", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3020_P_F1 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3020_P_F1", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3020_P_F2 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3020_P_F2", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3020_P_F3 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3020_P_F3", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3020_P_F4 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3020_P_F4", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3020_P_FASTFORWARD {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3020_P_FASTFORWARD", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3020_P_INSOVR {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3020_P_INSOVR", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3020_P_INSTR {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3020_P_INSTR", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3020_P_NEWLINE {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3020_P_NEWLINE", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3020_P_PLAY {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3020_P_PLAY", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3020_P_RECORD {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3020_P_RECORD", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3020_P_REWIND {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3020_P_REWIND", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3020_P_STOP {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3020_P_STOP", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3020_P_UNDOCKING {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3020_P_UNDOCKING", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3020_R_DOCKING {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3020_R_DOCKING", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3020_R_F1 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3020_R_F1", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3020_R_F2 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3020_R_F2", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3020_R_F3 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3020_R_F3", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3020_R_F4 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3020_R_F4", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3020_R_FASTFORWARD {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3020_R_FASTFORWARD", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3020_R_INSOVR {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3020_R_INSOVR", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3020_R_INSTR {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3020_R_INSTR", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3020_R_NEWLINE {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3020_R_NEWLINE", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3020_R_PLAY {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3020_R_PLAY", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3020_R_RECORD {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3020_R_RECORD", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3020_R_REWIND {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3020_R_REWIND", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3020_R_STOP {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3020_R_STOP", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3020_R_UNDOCKING {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3020_R_UNDOCKING", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap SpeechMikeHIDDevicePhilips3020Img_Icon {
            get {
                object obj = ResourceManager.GetObject("SpeechMikeHIDDevicePhilips3020Img_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3200_Description {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3200_Description", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap SpeechMikeHIDDevicePhilips3200Img_Icon {
            get {
                object obj = ResourceManager.GetObject("SpeechMikeHIDDevicePhilips3200Img_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3210_Description {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3210_Description", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap SpeechMikeHIDDevicePhilips3210Img_Icon {
            get {
                object obj = ResourceManager.GetObject("SpeechMikeHIDDevicePhilips3210Img_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3220_Description {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3220_Description", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3220_P_COMMAND {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3220_P_COMMAND", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3220_P_F1 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3220_P_F1", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3220_P_F2 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3220_P_F2", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3220_P_F3 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3220_P_F3", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3220_P_F4 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3220_P_F4", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3220_P_FASTFORWARD {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3220_P_FASTFORWARD", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3220_P_INSOVR {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3220_P_INSOVR", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3220_P_INSTR {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3220_P_INSTR", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3220_P_NEWLINE {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3220_P_NEWLINE", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3220_P_PLAY {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3220_P_PLAY", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3220_P_RECORD {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3220_P_RECORD", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3220_P_REWIND {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3220_P_REWIND", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3220_P_STOP {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3220_P_STOP", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3220_R_COMMAND {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3220_R_COMMAND", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3220_R_F1 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3220_R_F1", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3220_R_F2 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3220_R_F2", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3220_R_F3 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3220_R_F3", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3220_R_F4 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3220_R_F4", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3220_R_FASTFORWARD {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3220_R_FASTFORWARD", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3220_R_INSOVR {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3220_R_INSOVR", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3220_R_INSTR {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3220_R_INSTR", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3220_R_NEWLINE {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3220_R_NEWLINE", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3220_R_PLAY {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3220_R_PLAY", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3220_R_RECORD {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3220_R_RECORD", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3220_R_REWIND {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3220_R_REWIND", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3220_R_STOP {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3220_R_STOP", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap SpeechMikeHIDDevicePhilips3220Img_Icon {
            get {
                object obj = ResourceManager.GetObject("SpeechMikeHIDDevicePhilips3220Img_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3300_Description {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3300_Description", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap SpeechMikeHIDDevicePhilips3300Img_Icon {
            get {
                object obj = ResourceManager.GetObject("SpeechMikeHIDDevicePhilips3300Img_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3310_Description {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3310_Description", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap SpeechMikeHIDDevicePhilips3310Img_Icon {
            get {
                object obj = ResourceManager.GetObject("SpeechMikeHIDDevicePhilips3310Img_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3500_Description {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3500_Description", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap SpeechMikeHIDDevicePhilips3500Img_Icon {
            get {
                object obj = ResourceManager.GetObject("SpeechMikeHIDDevicePhilips3500Img_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3510_Description {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3510_Description", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap SpeechMikeHIDDevicePhilips3510Img_Icon {
            get {
                object obj = ResourceManager.GetObject("SpeechMikeHIDDevicePhilips3510Img_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3520_Description {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3520_Description", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap SpeechMikeHIDDevicePhilips3520Img_Icon {
            get {
                object obj = ResourceManager.GetObject("SpeechMikeHIDDevicePhilips3520Img_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3600_Description {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3600_Description", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap SpeechMikeHIDDevicePhilips3600Img_Icon {
            get {
                object obj = ResourceManager.GetObject("SpeechMikeHIDDevicePhilips3600Img_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string SpeechMikeHIDDevicePhilips3610_Description {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3610_Description", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap SpeechMikeHIDDevicePhilips3610Img_Icon {
            get {
                object obj = ResourceManager.GetObject("SpeechMikeHIDDevicePhilips3610Img_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips3700_Description {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips3700_Description", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap SpeechMikeHIDDevicePhilips3700Img_Icon {
            get {
                object obj = ResourceManager.GetObject("SpeechMikeHIDDevicePhilips3700Img_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips4000_Description {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips4000_Description", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap SpeechMikeHIDDevicePhilips4000Img_Icon {
            get {
                object obj = ResourceManager.GetObject("SpeechMikeHIDDevicePhilips4000Img_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips4010_Description {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips4010_Description", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap SpeechMikeHIDDevicePhilips4010Img_Icon {
            get {
                object obj = ResourceManager.GetObject("SpeechMikeHIDDevicePhilips4010Img_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5260_Description {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5260_Description", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5260_P_COMMAND {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5260_P_COMMAND", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5260_P_F1 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5260_P_F1", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5260_P_F2 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5260_P_F2", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5260_P_F3 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5260_P_F3", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5260_P_F4 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5260_P_F4", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5260_P_FASTFORWARD {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5260_P_FASTFORWARD", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5260_P_INSOVR {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5260_P_INSOVR", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5260_P_INSTR {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5260_P_INSTR", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5260_P_NEWLINE {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5260_P_NEWLINE", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5260_P_PLAY {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5260_P_PLAY", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5260_P_RECORD {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5260_P_RECORD", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5260_P_REWIND {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5260_P_REWIND", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5260_P_STOP {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5260_P_STOP", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5260_R_COMMAND {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5260_R_COMMAND", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5260_R_F1 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5260_R_F1", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5260_R_F2 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5260_R_F2", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5260_R_F3 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5260_R_F3", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5260_R_F4 {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5260_R_F4", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5260_R_FASTFORWARD {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5260_R_FASTFORWARD", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5260_R_INSOVR {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5260_R_INSOVR", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5260_R_INSTR {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5260_R_INSTR", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5260_R_NEWLINE {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5260_R_NEWLINE", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5260_R_PLAY {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5260_R_PLAY", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5260_R_RECORD {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5260_R_RECORD", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5260_R_REWIND {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5260_R_REWIND", resourceCulture);
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5260_R_STOP {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5260_R_STOP", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap SpeechMikeHIDDevicePhilips5260Img_Icon {
            get {
                object obj = ResourceManager.GetObject("SpeechMikeHIDDevicePhilips5260Img_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5262_Description {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5262_Description", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap SpeechMikeHIDDevicePhilips5262Img_Icon {
            get {
                object obj = ResourceManager.GetObject("SpeechMikeHIDDevicePhilips5262Img_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5270_Description {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5270_Description", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap SpeechMikeHIDDevicePhilips5270Img_Icon {
            get {
                object obj = ResourceManager.GetObject("SpeechMikeHIDDevicePhilips5270Img_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5272_Description {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5272_Description", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap SpeechMikeHIDDevicePhilips5272Img_Icon {
            get {
                object obj = ResourceManager.GetObject("SpeechMikeHIDDevicePhilips5272Img_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string SpeechMikeHIDDevicePhilips5274_Description {
            get {
                return ResourceManager.GetString("SpeechMikeHIDDevicePhilips5274_Description", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap SpeechMikeHIDDevicePhilips5274Img_Icon {
            get {
                object obj = ResourceManager.GetObject("SpeechMikeHIDDevicePhilips5274Img_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string SpeechOneHIDDevicePhilips6500_Description {
            get {
                return ResourceManager.GetString("SpeechOneHIDDevicePhilips6500_Description", resourceCulture);
            }
        }
    }
}
