using System;

namespace MelnoLia.Exceptions
{
    /// <summary>
    /// Error of the product's own logic; Source names the part that raised it.
    /// </summary>
    public class ProductException : Exception
    {
        public ProductException(string message, string source) : base(message)
        {
            Source = source;
        }
    }
}
