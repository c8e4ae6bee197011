/*
 * Provides process-wide debug flags and an exception formatter; IsMelnoLiaMachine runs its
 * platform check once and caches the answer in a nullable field.
 */
using System;

namespace MelnoLia.InternalDebug {
    public static class InternalDebug {


        private static bool? isMelnoLiaMachine;
        private static bool? showBetaFormats;
        private static bool? showLegancyFormats;
        private static bool? isIcmMicrosoftEngine;

        public static bool IsMelnoLiaMachine {
            get {
                // Null marks the value as not computed yet; after the first read the cached bool
                // is returned without querying the platform again.
                if (isMelnoLiaMachine == null) {
                    isMelnoLiaMachine = PlatformInformation.IsRunning == PlatformType.RemoteDesktopMelnoLia;
                }
                return (bool)isMelnoLiaMachine;
            }
        }

        public static bool ShowPanoramaInfoFrame {
            get {
                return true;
            }
        }

        /// <summary>
        /// Produces "errorType: TypeName -&gt; Message -&gt; StackTrace", adding the inner
        /// exception's text on a new line only when one exists; a null exception throws.
        /// </summary>
        public static string exceptionToMessage(Exception exception, string errorType) {
            string adder = "";
            if (exception.InnerException != null) {
                adder = "\nInnerException: " + exception.InnerException;
            }

            return errorType + ": " + exception.GetType().Name + " -> " + exception.Message + " -> " + exception.StackTrace + adder;
        }


    }
}
