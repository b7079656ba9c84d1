/*
 * A disposable helper whose methods return fixed values whatever their input: MACAddressMiss
 * always reports true, the three string methods always return null, and both Dispose overloads
 * release nothing.
 */
namespace talteTro.Hex
{
    using talteTro;
    using System;

    internal class GeneralFun : IDisposable
    {
        private bool disposed;

        public bool MACAddressMiss()
        {
            return true;
        }

        public string String_UnLock(string RawData)
        {
            return null;
        }

        public string String_Lock(string EncodeData)
        {
            return null;
        }

        public string LanguageCHK()
        {
            return null;
        }

        public void Dispose()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public GeneralFun()
        {
        }
    }
}
