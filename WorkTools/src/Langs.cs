namespace WorkTools
{
    /// <summary>
    /// Liefert die Texte der Oberfläche.
    /// </summary>
    public class Langs
    {
        /// <summary>
        /// Gibt den Text zum Schlüssel zurück; das Programm hat nur seine eingebauten Texte, also den Standardtext.
        /// </summary>
        /// <param name="key">Schlüssel des Textes</param>
        /// <param name="defaultText">Eingebauter Text</param>
        public string getText(string key, string defaultText)
        {
            return defaultText;
        }
    }
}
