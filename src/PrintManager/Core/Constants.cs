using System;

namespace PrintManager.Core
{
    public static class Constants
    {
        /// <summary>Paragraph break inside message texts.</summary>
        public static readonly string NEW_PARAGRAPH = Environment.NewLine + Environment.NewLine;
    }
}
