namespace AktionsfeldStructs
{
    /// <summary>
    /// Ein gespeicherter Tastendruck und was er startet; jedes Feld darf leer sein.
    /// </summary>
    public struct stAllPress
    {
        /// <summary>
        /// Der Tastendruck.
        /// </summary>
        public stTastendruck tdData;
        /// <summary>
        /// Programm, das gestartet wird.
        /// </summary>
        public string Programm;
        /// <summary>
        /// Ordner oder Datei, die geöffnet wird.
        /// </summary>
        public string Pfad;
        /// <summary>
        /// Webadresse, die geöffnet wird.
        /// </summary>
        public string Url;
        /// <summary>
        /// UniqueID des Plugins, dessen Tool ausgeführt wird.
        /// </summary>
        public string Tool;
    }
}
