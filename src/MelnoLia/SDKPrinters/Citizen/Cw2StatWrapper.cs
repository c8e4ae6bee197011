using System;

namespace MelnoLia.SDKPrinters.Citizen {
    /// <summary>
    /// Serial comes from CommandGetSerialCw04M and the life counter from the non-cutter
    /// CommandGetLifeCounterM. GetInitialMediaCount is not overridden here.
    /// </summary>
    internal class Cw2StatWrapper : CitizenSDKWrapper {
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
                return CommandBridge.CommandGetSerialCw04M(portNumber);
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

        /// <summary>
        /// Accessor to the number printed of the ribbon.
        /// It will be different from the GetInitialMediaCounter given both represent things of different origins and meanings.
        /// Use the GetInitialMediaCounter sdk method to get the second source.
        /// </summary>
        // ReSharper disable once InconsistentNaming
        public override int GetLifeCounter(int portNumber) {
            try {
                return CommandBridge.CommandGetLifeCounterM(portNumber);
            }
            catch (Exception e) {
                throw new ApplicationException("Get lifecounter failed", e);
            }
        }

        public override CitizenMedia GetMedia(int portNumber) {
            try {
                // GetMedia swap the outputBuffer and outputBufferSize positions
                int outputBufferSize;
                string outputBuffer;
                // Chars 0–1 are the media code and 2–3 the reserved code. A buffer under five
                // chars throws and is rethrown as "Get media failed".
                CommandBridge.CommandGetMediaM(portNumber, out outputBuffer, out outputBufferSize);
                var codeChars = new char[2];
                outputBuffer.CopyTo(0, codeChars, 0, 2);
                string mediaCode = new string(codeChars);
                var reservedChars = new char[2];
                outputBuffer.CopyTo(2, reservedChars, 0, 2);
                string reservedCode = new string(reservedChars);
                char paperType = outputBuffer[4];
                
                // Entry 0 is searched only for "99". An entry matches when its Code matches and its
                // AlternativeCode is either empty or equal to the reserved code.
                var startIndex = mediaCode == "99"? 0 : 1;
                for (int i = startIndex; i < media.Length; i++) {
                    if (mediaCode == media[i].Code && (reservedCode == media[i].AlternativeCode || string.IsNullOrEmpty(media[i].AlternativeCode)))
                        return media[i];
                }

                // No match yields a new "00" NoMedia instance that is not one of SupportedMedias.
                return new CitizenMedia("00", null, CitizenPaperType.NoMedia);
            }
            catch (Exception e) {
                throw new ApplicationException("Get media failed", e);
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
