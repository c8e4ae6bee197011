using System;

namespace MelnoLia.Imaging
{
    /// <summary>
    /// Owner of a native colour-management handle, released once on Dispose or by the finalizer.
    /// </summary>
    internal abstract class IcmDisposableObject : IDisposable
    {
        private bool disposed;

        protected abstract void ReleaseHandle();

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                disposed = true;
                ReleaseHandle();
            }
        }

        ~IcmDisposableObject()
        {
            Dispose(false);
        }
    }
}
