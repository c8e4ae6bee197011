/*
 * Exception for configuration loading that carries an IsEnvironmentError flag alongside the usual
 * message and inner exception.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace PrintManager.HelperClasses
{
    [SuppressMessage("Design", "U2U1008:Exceptions should be correctly serializable", Justification = "All exceptions in this solution shouldn't be serializable as they are only used inside this application and are not remoted or transferred between application domains for example.")]
    public class LoadConfigException : Exception
    {
        /// <summary>
        /// The initializer runs under both constructors, so every instance starts as an environment
        /// error until a caller sets the property to false.
        /// </summary>
        private bool _IsEnvironmentError = true;

        /// <summary>
        /// Leaves Message at the base Exception default text.
        /// </summary>
        public LoadConfigException()
        {

        }

        public LoadConfigException(string message, Exception inner)
            : base(message, inner)
        {
        }

        public bool IsEnvironmentError
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
return _IsEnvironmentError; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _IsEnvironmentError = value; }
        }
    }
}
