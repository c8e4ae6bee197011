/*
 * Adapts the SDK command bridge to the CitizenSDKWrapper contract for one printer family, passing
 * each call through with its port number. Every method rethrows any failure as an
 * ApplicationException with a fixed message and the original as InnerException. GetMedia decodes
 * the SDK's media reply and looks it up in the media array, and GetInitialMediaCount calls it
 * first because the print count is requested per media code.
 */
using System;

namespace MelnoLia.SDKPrinters.Citizen {
    internal class Cx2WStatWrapper : CitizenSDKWrapper {
        /// <summary>
        /// Lookup table for GetMedia; entry 0 is searched only when the reply code is "99", every
        /// other search starts at entry 1.
        /// </summary>
        private readonly CitizenMedia[] media;

        public override int PortInitialize(string portName) {
            try {
                return CommandBridge.CommandPortInitializeM(portName);

            }
            catch (Exception e) {
                throw new ApplicationException("PortInitialize failed", e);
            }
        }

        public override int GetState(int portNumber) {
            try {
                return CommandBridge.CommandGetStateM(portNumber);
            }
            catch (Exception e) {
                throw new ApplicationException("Get State failed", e);
            }
        }

        public override string GetSerialNumber(int portNumber) {
            try {
                return CommandBridge.CommandGetSerialM(portNumber);
            }
            catch (Exception e) {
                throw new ApplicationException("Get serial failed", e);
            }
        }

        public override string GetFirmwareVersion(int portNumber) {
            int outputBufferSize;
            string outputBuffer;
            try {
                // GetFirmwareVersion swap the outputBuffer and outputBufferSize positions
                CommandBridge.CommandGetFirmwareVersionM(portNumber, out outputBuffer, 8, out outputBufferSize);
                return outputBuffer;
            }
            catch (Exception e) {
                throw new ApplicationException("Get firmware failed", e);
            }
        }

        public override int GetLifeCounter(int portNumber) {
            try {
                // Reads the cutter life counter, as CyStatWrapper does, not the general counter
                // CxStatWrapper uses.
                return CommandBridge.CommandGetLifeCounterCutterM(portNumber);
            }
            catch (Exception e) {
                throw new ApplicationException("Get life counter failed", e);
            }
        }

        public override CitizenMedia GetMedia(int portNumber) {
            try {
                // GetMedia swap the outputBuffer and outputBufferSize positions
                int outputBufferSize;
                string outputBuffer;
                CommandBridge.CommandGetMediaM(portNumber, out outputBuffer, out outputBufferSize);
                // Spaces are stripped before slicing, so a reply of "A B CD" yields code "AB" and
                // reserved code "CD"; fewer than four non-space characters make CopyTo throw,
                // reported as "Get media failed".
                var cleanedMedia = outputBuffer.Replace(" ", "");
                var codeChars = new char[2];
                cleanedMedia.CopyTo(0, codeChars, 0, 2);
                string mediaCode = new string(codeChars);
                var reservedChars = new char[2];
                cleanedMedia.CopyTo(2, reservedChars, 0, 2);
                string reservedCode = new string(reservedChars);
                char paperType = outputBuffer[4];

                // Entry 0 is searched only for "99". An entry matches when its Code matches and its
                // AlternativeCode is either empty or equal to the reserved code; no match yields a
                // new "00" NoMedia instance.
                var startIndex = mediaCode == "99" ? 0 : 1;
                // The first match in array order is returned, so a generic entry with empty
                // AlternativeCode placed before a specific one for the same code wins.
                for (int i = startIndex; i < media.Length; i++) {
                    // These comparisons are ordinal and case-sensitive, while CitizenMedia.Equals
                    // ignores case for AlternativeCode.
                    if (mediaCode == media[i].Code &&
                        (reservedCode == media[i].AlternativeCode ||
                         string.IsNullOrEmpty(media[i].AlternativeCode)))
                        return media[i];
                }
                // A new instance is built on each miss, so two misses return distinct references.
                var nullMedia = new CitizenMedia("00", null, CitizenPaperType.NoMedia);
                return nullMedia;
            }
            catch (Exception e) {
                throw new ApplicationException("Get media failed", e);
            }
        }

        public override int GetInitialMediaCount(int portNumber) {
            try {
                // The local media hides the field here. A miss still gives code "00", which is
                // passed to the count query; a GetMedia failure is wrapped a second time under
                // "Get media counter failed".
                var media = this.GetMedia(portNumber);
                return CommandBridge.CommandGetNumberPrintM(portNumber, media.Code);
            }
            catch (Exception e) {
                throw new ApplicationException("Get media counter failed", e);
            }
        }

        public override int GetFreeBuffer(int portNumber) {
            try {
                return CommandBridge.CommandGetFreeBufferM(portNumber);
            }
            catch (Exception e) {
                throw new ApplicationException("Get media free buffer failed", e);
            }
        }

        public override CitizenMedia[] SupportedMedias {
            get {
                return this.media;
            }
        }

    }
}
