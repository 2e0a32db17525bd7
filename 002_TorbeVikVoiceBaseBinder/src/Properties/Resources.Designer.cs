namespace TorbeVik.Voice.Base.Binder.Properties {
    /// <summary>
    ///   Třída prostředku pro hledání lokalizovaných řetězců apod.
    /// </summary>
    // Tato třída byla automaticky vygenerována generátorem StronglyTypedResourceBuilder.
    // Chcete-li přidat nebo odebrat člena, upravte soubor .ResX a znovu spusťte nástroj ResGen
    // s argumentem /str u jazyka C#.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Vrací ukládanou instanci ResourceManager použitou touto třídou.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TorbeVik.Voice.Base.Binder.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Nahrazuje vlastnost aktuálního vlákna CurrentUICulture pro všechna
        ///   vyhledávání prostředků pomocí této třídy prostředků silného typu.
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
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Chyba při čtení dat..
        /// </summary>
        public static string CacheExport_ErrorReading_Data {
            get {
                return ResourceManager.GetString("CacheExport_ErrorReading_Data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Špatně nastavena velikost souboru..
        /// </summary>
        public static string CacheExport_ErrorReading_InvalidSize {
            get {
                return ResourceManager.GetString("CacheExport_ErrorReading_InvalidSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Chyba při ukládání komprimovaných dat..
        /// </summary>
        public static string CacheExport_ErrorSaving_Compressed {
            get {
                return ResourceManager.GetString("CacheExport_ErrorSaving_Compressed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Chyba při ukládání části 1 komprimovaných dat..
        /// </summary>
        public static string CacheExport_ErrorSaving_CompressedFirstPart {
            get {
                return ResourceManager.GetString("CacheExport_ErrorSaving_CompressedFirstPart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Chyba při ukládání části 2 komprimovaných dat..
        /// </summary>
        public static string CacheExport_ErrorSaving_CompressedLastPart {
            get {
                return ResourceManager.GetString("CacheExport_ErrorSaving_CompressedLastPart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Chyba při ukládání dekomprimovaných dat..
        /// </summary>
        public static string CacheExport_ErrorSaving_Decompressed {
            get {
                return ResourceManager.GetString("CacheExport_ErrorSaving_Decompressed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Chyba při ukládání části 1 dekomprimovaných dat..
        /// </summary>
        public static string CacheExport_ErrorSaving_DecompressedFirstPart {
            get {
                return ResourceManager.GetString("CacheExport_ErrorSaving_DecompressedFirstPart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Chyba při ukládání části 2 dekomprimovaných dat..
        /// </summary>
        public static string CacheExport_ErrorSaving_DecompressedLastPart {
            get {
                return ResourceManager.GetString("CacheExport_ErrorSaving_DecompressedLastPart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Načítání dat z databáze\r\n\r\n0% dokončeno.
        /// </summary>
        public static string CacheExport_Message_Load1 {
            get {
                return ResourceManager.GetString("CacheExport_Message_Load1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Ukládání komprimovaných dat do databáze\r\n\r\n0% dokončeno.
        /// </summary>
        public static string CacheExport_Message_Save1Compressed {
            get {
                return ResourceManager.GetString("CacheExport_Message_Save1Compressed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Ukládání dekomprimovaných dat do databáze\r\n\r\n0% dokončeno.
        /// </summary>
        public static string CacheExport_Message_Save1Decompressed {
            get {
                return ResourceManager.GetString("CacheExport_Message_Save1Decompressed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Akce zrušena uživatelem..
        /// </summary>
        public static string Export_Error_Cancelled {
            get {
                return ResourceManager.GetString("Export_Error_Cancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Soubor je poškozen a nelze s ním pracovat: chybně uložená hodnota skupiny bloků &apos;{0}&apos;..
        /// </summary>
        public static string Export_ErrorFormat_CheckValue {
            get {
                return ResourceManager.GetString("Export_ErrorFormat_CheckValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Soubor je poškozen a nelze s ním pracovat: chyba při čtení dat..
        /// </summary>
        public static string Export_ErrorFormat_ErrorReadingData {
            get {
                return ResourceManager.GetString("Export_ErrorFormat_ErrorReadingData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Soubor je větší, než je povoleno: &apos;{0}&apos; bytů&lt;br /&gt;.
        /// </summary>
        public static string Export_ErrorFormat_FileTooLarge {
            get {
                return ResourceManager.GetString("Export_ErrorFormat_FileTooLarge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Chybí hlavička souboru..
        /// </summary>
        public static string Export_ErrorFormat_HeaderMissing {
            get {
                return ResourceManager.GetString("Export_ErrorFormat_HeaderMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Soubor je pro tuto verzi zastaralý..
        /// </summary>
        public static string Export_ErrorFormat_IncompatibleVersion {
            get {
                return ResourceManager.GetString("Export_ErrorFormat_IncompatibleVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Soubor je poškozen a nelze s ním pracovat: nedostatečná velikost pro data audia (&apos;{0}&apos; bytů)..
        /// </summary>
        public static string Export_ErrorFormat_InsufficientSizeForAudio {
            get {
                return ResourceManager.GetString("Export_ErrorFormat_InsufficientSizeForAudio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Soubor je poškozen a nelze s ním pracovat: nedostatečná velikost pro data (&apos;{0}&apos; bytů)..
        /// </summary>
        public static string Export_ErrorFormat_InsufficientSizeForData {
            get {
                return ResourceManager.GetString("Export_ErrorFormat_InsufficientSizeForData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Soubor je poškozen a nelze s ním pracovat: chybná velikost souboru (&apos;{0}&apos; bytů)..
        /// </summary>
        public static string Export_ErrorFormat_InvalidFileSize {
            get {
                return ResourceManager.GetString("Export_ErrorFormat_InvalidFileSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Soubor je poškozen a nelze s ním pracovat, chybná hlavička..
        /// </summary>
        public static string Export_ErrorFormat_InvalidHeader {
            get {
                return ResourceManager.GetString("Export_ErrorFormat_InvalidHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Soubor je poškozen a nelze s ním pracovat: neplatná hodnota v hlavičce souboru &apos;{0}&apos;..
        /// </summary>
        public static string Export_ErrorFormat_InvalidHeaderInfo {
            get {
                return ResourceManager.GetString("Export_ErrorFormat_InvalidHeaderInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Soubor je poškozen a nelze s ním pracovat: chybně uloženy podrobnosti streamu..
        /// </summary>
        public static string Export_ErrorFormat_InvalidStreamHeader {
            get {
                return ResourceManager.GetString("Export_ErrorFormat_InvalidStreamHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Soubor je poškozen a nelze s ním pracovat: chybně uloženy parametry ozvučení..
        /// </summary>
        public static string Export_ErrorFormat_InvalidXamlPackSettings {
            get {
                return ResourceManager.GetString("Export_ErrorFormat_InvalidXamlPackSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Soubor je poškozen a nelze s ním pracovat: soubor má nedostatečnou velikost..
        /// </summary>
        public static string Export_ErrorFormat_ShortFile {
            get {
                return ResourceManager.GetString("Export_ErrorFormat_ShortFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Soubor obsahuje neznámý formát: &apos;{0}&apos;..
        /// </summary>
        public static string Export_ErrorFormat_UnknownCodec {
            get {
                return ResourceManager.GetString("Export_ErrorFormat_UnknownCodec", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Soubor je poškozen a nelze s ním pracovat: neznámý uložený formát streamu &apos;{0}&apos;..
        /// </summary>
        public static string Export_ErrorFormat_UnknownStreamFormat {
            get {
                return ResourceManager.GetString("Export_ErrorFormat_UnknownStreamFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Soubor je poškozen a nelze s ním pracovat: neznámý uložený typ streamu &apos;{0}&apos;..
        /// </summary>
        public static string Export_ErrorFormat_UnknownStreamType {
            get {
                return ResourceManager.GetString("Export_ErrorFormat_UnknownStreamType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Soubor je pro tuto verzi zastaralý..
        /// </summary>
        public static string Export_ErrorFormat_UnsupportedVersion {
            get {
                return ResourceManager.GetString("Export_ErrorFormat_UnsupportedVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Nemáte dostatečná práva pro načtení souboru &apos;{0}&apos;..
        /// </summary>
        public static string Export_ErrorLoading_InsufficientRights {
            get {
                return ResourceManager.GetString("Export_ErrorLoading_InsufficientRights", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Byl zadán neplatný název souboru &apos;{0}&apos;..
        /// </summary>
        public static string Export_ErrorLoading_InvalidFileName {
            get {
                return ResourceManager.GetString("Export_ErrorLoading_InvalidFileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Nemáte dostatečná práva k načtení souboru &apos;{0}&apos;..
        /// </summary>
        public static string Export_ErrorLoading_NoRights {
            get {
                return ResourceManager.GetString("Export_ErrorLoading_NoRights", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Nelze otevřít soubor &apos;{0}&apos; pro čtení, chybí jeho tvůrce..
        /// </summary>
        public static string Export_ErrorLoading_OpenFile {
            get {
                return ResourceManager.GetString("Export_ErrorLoading_OpenFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Nelze načíst soubor &apos;{0}&apos;, nedaří se číst z něj..
        /// </summary>
        public static string Export_ErrorLoading_ReadingFile {
            get {
                return ResourceManager.GetString("Export_ErrorLoading_ReadingFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Chyba při ukládání souboru &apos;{0}&apos;:\r\n\r\n.
        /// </summary>
        public static string Export_ErrorSaving {
            get {
                return ResourceManager.GetString("Export_ErrorSaving", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Soubor je otevřený v programu.
        /// </summary>
        public static string Export_ErrorSaving_FileOpen {
            get {
                return ResourceManager.GetString("Export_ErrorSaving_FileOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Nemáte dostatečný opravnění pro uložení souboru.
        /// </summary>
        public static string Export_ErrorSaving_InsufficientRights {
            get {
                return ResourceManager.GetString("Export_ErrorSaving_InsufficientRights", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Chyba při ukládání souboru.
        /// </summary>
        public static string Export_ErrorSaving_InternalError {
            get {
                return ResourceManager.GetString("Export_ErrorSaving_InternalError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zadán nesprávný kodek..
        /// </summary>
        public static string Export_ErrorSaving_InvalidCodec {
            get {
                return ResourceManager.GetString("Export_ErrorSaving_InvalidCodec", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Byl zadán neplatný název souboru..
        /// </summary>
        public static string Export_ErrorSaving_InvalidFileName {
            get {
                return ResourceManager.GetString("Export_ErrorSaving_InvalidFileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Časové značky obsažené v textu &apos;{0}&apos; nejsou stejné se značkami ve zvuku &apos;{1}&apos;.
        /// </summary>
        public static string Export_ErrorSaving_InvalidTimestamps {
            get {
                return ResourceManager.GetString("Export_ErrorSaving_InvalidTimestamps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Nemáte dostatečná práva k uložení souboru.
        /// </summary>
        public static string Export_ErrorSaving_NoRights {
            get {
                return ResourceManager.GetString("Export_ErrorSaving_NoRights", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Nelze otevřít soubor &apos;{0}&apos; pro zápis..
        /// </summary>
        public static string Export_ErrorSaving_OpenFile {
            get {
                return ResourceManager.GetString("Export_ErrorSaving_OpenFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Nelze uložit soubor &apos;{0}&apos;, nedaří se zapisovat..
        /// </summary>
        public static string Export_ErrorSaving_WritingFile {
            get {
                return ResourceManager.GetString("Export_ErrorSaving_WritingFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Načítání zvukových dat\r\n\t\r\n0% dokončeno.
        /// </summary>
        public static string Export_Message_LoadAudio {
            get {
                return ResourceManager.GetString("Export_Message_LoadAudio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Načítání časových značek\r\n\t\r\n0% dokončeno.
        /// </summary>
        public static string Export_Message_LoadStamps1 {
            get {
                return ResourceManager.GetString("Export_Message_LoadStamps1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Načítání časových značek
        ///
        ///0% dokončeno.
        /// </summary>
        public static string Export_Message_LoadStamps2 {
            get {
                return ResourceManager.GetString("Export_Message_LoadStamps2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Načítání časových značek do WPF textu
        ///
        ///0% dokončeno.
        /// </summary>
        public static string Export_Message_LoadStamps3 {
            get {
                return ResourceManager.GetString("Export_Message_LoadStamps3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Načítání časových značek do souvislého textu
        ///
        ///0% dokončeno.
        /// </summary>
        public static string Export_Message_LoadStamps4 {
            get {
                return ResourceManager.GetString("Export_Message_LoadStamps4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Načítání textu\r\n\t\r\n0% dokončeno.
        /// </summary>
        public static string Export_Message_LoadText {
            get {
                return ResourceManager.GetString("Export_Message_LoadText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Ukládání zvukových dat\r\n\t\r\n0% dokončeno.
        /// </summary>
        public static string Export_Message_SaveAudio {
            get {
                return ResourceManager.GetString("Export_Message_SaveAudio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Ukládání textu\r\n\t\r\n0% dokončeno.
        /// </summary>
        public static string Export_Message_SaveText {
            get {
                return ResourceManager.GetString("Export_Message_SaveText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Ukládání WPF textu\r\n\t\r\n0% dokončeno.
        /// </summary>
        public static string Export_Message_SaveWPFText {
            get {
                return ResourceManager.GetString("Export_Message_SaveWPFText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Data v databázi &apos;{0}&apos; jsou zastaralá.&lt;br /&gt;Bude tedy uložen pouze text.&lt;br /&gt;&lt;br /&gt;&lt;font color=&apos;red&apos;&gt;&lt;strong&gt;POZOR!&lt;/strong&gt; Časové značky budou smazány.&lt;/font&gt;.
        /// </summary>
        public static string Export_WarningFormat_TimestampsDeleted {
            get {
                return ResourceManager.GetString("Export_WarningFormat_TimestampsDeleted", resourceCulture);
            }
        }
    }
}
