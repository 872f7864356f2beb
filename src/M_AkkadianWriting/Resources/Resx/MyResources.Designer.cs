namespace M_AkkadianWriting.Resources.Resx {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen lokalisierter Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class MyResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MyResources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("M_AkkadianWriting.Resources.Resx.MyResources", typeof(MyResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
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
        ///   Sucht eine lokalisierte Zeichenfolge, die _Checked ähnelt.
        /// </summary>
        public static string _checked {
            get {
                return ResourceManager.GetString("checked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _New ähnelt.
        /// </summary>
        public static string _new {
            get {
                return ResourceManager.GetString("new", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _About ähnelt.
        /// </summary>
        public static string about {
            get {
                return ResourceManager.GetString("about", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _About the App ähnelt.
        /// </summary>
        public static string aboutApp {
            get {
                return ResourceManager.GetString("aboutApp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _About the owner ähnelt.
        /// </summary>
        public static string aboutOwner {
            get {
                return ResourceManager.GetString("aboutOwner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _The user manual of AW is a User manual for Akkadian writing in Cuneiform or Transscript. _There are transliteration and decipherment lessons. _It explains the history, structure and grammar of the Akkadian language. _Lessons for Sumerian and Sumerian cuneiform  are available to distinguish it to Ak
        ///kadian. ähnelt.
        /// </summary>
        public static string aboutText {
            get {
                return ResourceManager.GetString("aboutText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Alert ähnelt.
        /// </summary>
        public static string alert {
            get {
                return ResourceManager.GetString("alert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AkkadianWriting ähnelt.
        /// </summary>
        public static string appName {
            get {
                return ResourceManager.GetString("appName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Cancel ähnelt.
        /// </summary>
        public static string cancel {
            get {
                return ResourceManager.GetString("cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Really reload? ähnelt.
        /// </summary>
        public static string confirmLoad {
            get {
                return ResourceManager.GetString("confirmLoad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Really store? ähnelt.
        /// </summary>
        public static string confirmStore {
            get {
                return ResourceManager.GetString("confirmStore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Copied ähnelt.
        /// </summary>
        public static string copied {
            get {
                return ResourceManager.GetString("copied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Copy ähnelt.
        /// </summary>
        public static string copy {
            get {
                return ResourceManager.GetString("copy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Copy and paste cunei
        ///forms into the cuneiform field ähnelt.
        /// </summary>
        public static string copyPaste {
            get {
                return ResourceManager.GetString("copyPaste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Copyright © 2025 ähnelt.
        /// </summary>
        public static string copyright {
            get {
                return ResourceManager.GetString("copyright", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Corresponded to ähnelt.
        /// </summary>
        public static string corresponds {
            get {
                return ResourceManager.GetString("corresponds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Cuneiform ähnelt.
        /// </summary>
        public static string cuneiform {
            get {
                return ResourceManager.GetString("cuneiform", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Decipher ähnelt.
        /// </summary>
        public static string decipher {
            get {
                return ResourceManager.GetString("decipher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Type ( ) to delete the last character ähnelt.
        /// </summary>
        public static string deleteCharHint {
            get {
                return ResourceManager.GetString("deleteCharHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Dialect ähnelt.
        /// </summary>
        public static string dialect {
            get {
                return ResourceManager.GetString("dialect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Enter a text to decipher! ähnelt.
        /// </summary>
        public static string e_enterText {
            get {
                return ResourceManager.GetString("e_enterText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Wrong ähnelt.
        /// </summary>
        public static string falsch {
            get {
                return ResourceManager.GetString("falsch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _File ähnelt.
        /// </summary>
        public static string file {
            get {
                return ResourceManager.GetString("file", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Type filter letters ähnelt.
        /// </summary>
        public static string filterHint {
            get {
                return ResourceManager.GetString("filterHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Filter words containing ähnelt.
        /// </summary>
        public static string filterSelect {
            get {
                return ResourceManager.GetString("filterSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Filtered selections ähnelt.
        /// </summary>
        public static string filterSelections {
            get {
                return ResourceManager.GetString("filterSelections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Filter word containing ähnelt.
        /// </summary>
        public static string filterText {
            get {
                return ResourceManager.GetString("filterText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die This app detects that this is the first launch! Please read the user manual (see menu) for first steps! ähnelt.
        /// </summary>
        public static string firstStart {
            get {
                return ResourceManager.GetString("firstStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Flow Direction ähnelt.
        /// </summary>
        public static string flowDirection {
            get {
                return ResourceManager.GetString("flowDirection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Frequency: ähnelt.
        /// </summary>
        public static string frequency {
            get {
                return ResourceManager.GetString("frequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Help ähnelt.
        /// </summary>
        public static string help {
            get {
                return ResourceManager.GetString("help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _How to enter cuneiform  ähnelt.
        /// </summary>
        public static string helpCuneiform {
            get {
                return ResourceManager.GetString("helpCuneiform", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _How to decipher ähnelt.
        /// </summary>
        public static string helpDecipher {
            get {
                return ResourceManager.GetString("helpDecipher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _About the cune-app ähnelt.
        /// </summary>
        public static string helpItem0 {
            get {
                return ResourceManager.GetString("helpItem0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _How to write cuneiform  ähnelt.
        /// </summary>
        public static string helpItem1 {
            get {
                return ResourceManager.GetString("helpItem1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _How to decipher ähnelt.
        /// </summary>
        public static string helpItem2 {
            get {
                return ResourceManager.GetString("helpItem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Help and Questions ähnelt.
        /// </summary>
        public static string helpItem3 {
            get {
                return ResourceManager.GetString("helpItem3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Help iIems for this section ähnelt.
        /// </summary>
        public static string helpItems {
            get {
                return ResourceManager.GetString("helpItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Help for selection ähnelt.
        /// </summary>
        public static string helpSelect {
            get {
                return ResourceManager.GetString("helpSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Help with writing ähnelt.
        /// </summary>
        public static string helpWrite {
            get {
                return ResourceManager.GetString("helpWrite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Start button ähnelt.
        /// </summary>
        public static string hnweis {
            get {
                return ResourceManager.GetString("hnweis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Info ähnelt.
        /// </summary>
        public static string info {
            get {
                return ResourceManager.GetString("info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Languages ähnelt.
        /// </summary>
        public static string languages {
            get {
                return ResourceManager.GetString("languages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Load ähnelt.
        /// </summary>
        public static string load {
            get {
                return ResourceManager.GetString("load", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &lt;Akkadian&gt; ähnelt.
        /// </summary>
        public static string localStorage {
            get {
                return ResourceManager.GetString("localStorage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Enter email address here ähnelt.
        /// </summary>
        public static string mailHint {
            get {
                return ResourceManager.GetString("mailHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Menu ähnelt.
        /// </summary>
        public static string menuTitle {
            get {
                return ResourceManager.GetString("menuTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Names ähnelt.
        /// </summary>
        public static string names {
            get {
                return ResourceManager.GetString("names", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _No! ähnelt.
        /// </summary>
        public static string no {
            get {
                return ResourceManager.GetString("no", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _No data/empty list ähnelt.
        /// </summary>
        public static string noData {
            get {
                return ResourceManager.GetString("noData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Send mail not possible. You have to use another app! ähnelt.
        /// </summary>
        public static string noMailSupport {
            get {
                return ResourceManager.GetString("noMailSupport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Notice ähnelt.
        /// </summary>
        public static string notice {
            get {
                return ResourceManager.GetString("notice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Noto Sans Cuneiform ähnelt.
        /// </summary>
        public static string noto {
            get {
                return ResourceManager.GetString("noto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _OK ähnelt.
        /// </summary>
        public static string ok {
            get {
                return ResourceManager.GetString("ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Overview ähnelt.
        /// </summary>
        public static string overview {
            get {
                return ResourceManager.GetString("overview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Paste ähnelt.
        /// </summary>
        public static string paste {
            get {
                return ResourceManager.GetString("paste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Really delete ähnelt.
        /// </summary>
        public static string realyDelete {
            get {
                return ResourceManager.GetString("realyDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _References ähnelt.
        /// </summary>
        public static string references {
            get {
                return ResourceManager.GetString("references", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _References for lexilogical, grammatical and mathematical sources are given. _They are also organised as word tables. _The liturgy references are connected to texts in New Sumerian and Assyr
        ///ian. ähnelt.
        /// </summary>
        public static string referencesText {
            get {
                return ResourceManager.GetString("referencesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Religion ähnelt.
        /// </summary>
        public static string religion {
            get {
                return ResourceManager.GetString("religion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Right! ähnelt.
        /// </summary>
        public static string richtig {
            get {
                return ResourceManager.GetString("richtig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _(See also functions for Arabic writing.) ähnelt.
        /// </summary>
        public static string seeArabic {
            get {
                return ResourceManager.GetString("seeArabic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Sentences for transcription ähnelt.
        /// </summary>
        public static string sentences {
            get {
                return ResourceManager.GetString("sentences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Settings ähnelt.
        /// </summary>
        public static string settings {
            get {
                return ResourceManager.GetString("settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Share ähnelt.
        /// </summary>
        public static string share {
            get {
                return ResourceManager.GetString("share", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Share (copy) text ähnelt.
        /// </summary>
        public static string shareHint {
            get {
                return ResourceManager.GetString("shareHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Sorry. It does not work so far! ähnelt.
        /// </summary>
        public static string sorry {
            get {
                return ResourceManager.GetString("sorry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Sort ähnelt.
        /// </summary>
        public static string sort {
            get {
                return ResourceManager.GetString("sort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Language change ähnelt.
        /// </summary>
        public static string sprachwechsel {
            get {
                return ResourceManager.GetString("sprachwechsel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Start page ähnelt.
        /// </summary>
        public static string startPage {
            get {
                return ResourceManager.GetString("startPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Start page modes ähnelt.
        /// </summary>
        public static string startPageOpts {
            get {
                return ResourceManager.GetString("startPageOpts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Append text at the end ähnelt.
        /// </summary>
        public static string storageDataAppend {
            get {
                return ResourceManager.GetString("storageDataAppend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die store or load data from _App data storage ähnelt.
        /// </summary>
        public static string storageDataMessage {
            get {
                return ResourceManager.GetString("storageDataMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Which file / from where? ähnelt.
        /// </summary>
        public static string storageDataRead {
            get {
                return ResourceManager.GetString("storageDataRead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Which file? ähnelt.
        /// </summary>
        public static string storageDataWrite {
            get {
                return ResourceManager.GetString("storageDataWrite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Store ähnelt.
        /// </summary>
        public static string store {
            get {
                return ResourceManager.GetString("store", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Text flows ähnelt.
        /// </summary>
        public static string text_direction {
            get {
                return ResourceManager.GetString("text_direction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Topics ähnelt.
        /// </summary>
        public static string topics {
            get {
                return ResourceManager.GetString("topics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Warning ähnelt.
        /// </summary>
        public static string warning {
            get {
                return ResourceManager.GetString("warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wedgets ähnelt.
        /// </summary>
        public static string wedgets {
            get {
                return ResourceManager.GetString("wedgets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge mit dem Schlüssel welcome.
        /// </summary>
        public static string welcome {
            get {
                return ResourceManager.GetString("welcome", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Welcome to CA!
        ///Transliteration of E-lu [...].
        ///Reading texts in Akkadian and in Transscript (Latin Letters) ähnelt.
        /// </summary>
        public static string welcomeText {
            get {
                return ResourceManager.GetString("welcomeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Wipe text ähnelt.
        /// </summary>
        public static string wipe {
            get {
                return ResourceManager.GetString("wipe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Writing ähnelt.
        /// </summary>
        public static string writing {
            get {
                return ResourceManager.GetString("writing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Yes! ähnelt.
        /// </summary>
        public static string yes {
            get {
                return ResourceManager.GetString("yes", resourceCulture);
            }
        }
    }
}
