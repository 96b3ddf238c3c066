namespace AktionsfeldStructs
{
    /// <summary>
    /// Daten eines Tastendrucks.
    /// </summary>
    public struct stTastendruck
    {
        /// <summary>
        /// Die Tasten in Großbuchstaben, z.B. "STRG+ALT+E".
        /// </summary>
        public string Tastendruck;
    }
}
