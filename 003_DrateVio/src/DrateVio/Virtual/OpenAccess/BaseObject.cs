using System;

namespace DrateVio.Virtual.OpenAccess
{
    /// <summary>Base of the helper and integration classes, which callers dispose with using.</summary>
    public class BaseObject : IDisposable
    {
        private bool disposed;

        protected bool Disposed
        {
            get { return disposed; }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool pDisposing)
        {
            disposed = true;
        }
    }
}
