/*
 * Declares two static byte-array fields, shared across every instance and null until assigned.
 */
namespace talteTro
{
    internal partial class FontRawData
    {
        public static byte[] Euro_Caps;
        public static byte[] Square721_BT;

        public FontRawData()
        {
        }
    }
}
