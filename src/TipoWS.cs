/*
 * Defines two named integer constants, zero and one.
 */
namespace velviza
{
    public static class TipoWS
    {
        /// <summary>
        /// Zero is also the default value of an unassigned int field.
        /// </summary>
        public const int jaldeza = 0;
        public const int certificado_A3 = 1;
    }
}
