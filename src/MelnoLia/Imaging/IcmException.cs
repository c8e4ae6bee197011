using System;

namespace MelnoLia.Imaging
{
    internal class IcmException : Exception
    {
        public IcmException(string message, Exception innerException = null) : base(message, innerException) { }
    }
}
