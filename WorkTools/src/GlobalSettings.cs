namespace WorkTools
{
    /// <summary>
    /// Einstellungen, die im ganzen Programm gelten.
    /// </summary>
    public static class GlobalSettings
    {
        /// <summary>
        /// Die Texte in der eingestellten Sprache.
        /// </summary>
        public static Langs LangsAf = new Langs();
    }
}
