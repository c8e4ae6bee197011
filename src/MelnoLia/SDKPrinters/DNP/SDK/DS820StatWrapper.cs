/*
 * Overrides the DnpCx2StatWrapper operations for one printer model, sending each through the SDK
 * command bridge with its port number. Failures are rethrown as ApplicationException whose message
 * is the ToString of the matching Cx2StatLibDef entry, with the original as InnerException. It
 * reads firmware with a 20-character buffer and the cutter life counter, and GetInitialMediaCount
 * resolves the loaded media through GetMedia before asking for its print count.
 */
using System;
using MelnoLia.SDKPrinters.Citizen;

namespace MelnoLia.SDKPrinters.DNP.SDK {
    internal class DS820StatWrapper : DnpCx2StatWrapper {
        /// <summary>
        /// Media table used by GetMedia in this class; entry 0 is searched only for reply code
        /// "99".
        /// </summary>
        private readonly CitizenMedia[] media;

        public override int PortInitialize(string portName) {
            try {
                return CommandBridge.CommandPortInitializeM(portName);
            }
            catch (Exception e) {
                // The message comes from a Cx2StatLibDef entry instead of fixed text, so each
                // failure is identified through that entry's ToString.
                throw new ApplicationException(Cx2StatLibDef.COMMAND_PORT_INITIALIZE.ToString(), e);
            }
        }

        public override int GetState(int portNumber) {
            try {
                return CommandBridge.CommandGetStateM(portNumber);
            }
            catch (Exception e) {
                throw new ApplicationException(Cx2StatLibDef.COMMAND_GET_STATE.ToString(), e);
            }
        }

        public override string GetSerialNumber(int portNumber) {
            try {
                return CommandBridge.CommandGetSerialM(portNumber);
            }
            catch (Exception e) {
                throw new ApplicationException(Cx2StatLibDef.COMMAND_GET_SERIAL.ToString(), e);
            }
        }

        public override string GetFirmwareVersion(int portNumber) {
            // GetFirmwareVersion swap the outputBuffer and outputBufferSize positions
            // ReSharper disable once RedundantAssignment
            int outputBufferSize = 0;
            // ReSharper disable once JoinDeclarationAndInitializer
            string outputBuffer = null;
            // 20 bytes is a good size because the full buffer read. In the version 1.1 the firmware version is "FFFFFFFFFF"
            // 16 bytes is possible until 1.1 version firmwares ("0000294201010000")
            const int bufferSize = 20;
            try {
                // Both buffers are passed as out arguments, so the values set above are not read
                // by the call.
                CommandBridge.CommandGetFirmwareVersionM(portNumber, out outputBuffer, bufferSize, out outputBufferSize);
                return outputBuffer;
            }
            catch (Exception e) {
                throw new ApplicationException(Cx2StatLibDef.COMMAND_GET_FIRMWARE_VERSION.ToString(), e);
            }
        }

        public override int GetLifeCounter(int portNumber) {
            try {
                // Reads the cutter life counter.
                return CommandBridge.CommandGetLifeCounterCutterM(portNumber);
            }
            catch (Exception e) {
                throw new ApplicationException(Cx2StatLibDef.COMMAND_GET_LIFE_COUNTER_CUTTER.ToString(), e);
            }
        }

        public override CitizenMedia GetMedia(int portNumber) {
            try {
                // GetMedia swap the outputBuffer and outputBufferSize positions
                int outputBufferSize;
                string outputBuffer;
                // Positions 0-1 of the reply are the media code, 2-3 the reserved code and 4 the
                // paper type; a reply shorter than five characters throws and is rethrown under
                // COMMAND_GET_MEDIA.
                CommandBridge.CommandGetMediaM(portNumber, out outputBuffer, out outputBufferSize);
                var codeChars = new char[2];
                outputBuffer.CopyTo(0,codeChars,0,2);
                string mediaCode = new string(codeChars);
                var reserveChars = new char[2];
                outputBuffer.CopyTo(2, reserveChars, 0, 2);
                string reservedCode = new string(reserveChars);
                char paperType = outputBuffer[4];

                // Only reply code "99" lets the search include entry 0; any other code starts at
                // entry 1.
                var startIndex = mediaCode == "99" ? 0 : 1;

                // The first matching entry in array order is returned.
                for (int i = startIndex; i < media.Length; i++) {
                    // An entry matches when its Code matches and its AlternativeCode is either
                    // empty or equal to the reserved code.
                    if (mediaCode == media[i].Code &&
                         (reservedCode == media[i].AlternativeCode ||
                          string.IsNullOrEmpty(media[i].AlternativeCode)))
                        return media[i];
                }

                // A miss yields a new "00" NoMedia instance, never null.
                var nullMedia = new CitizenMedia("00", null, CitizenPaperType.NoMedia);
                return nullMedia;
            }
            catch (Exception e) {
                throw new ApplicationException(Cx2StatLibDef.COMMAND_GET_MEDIA.ToString(), e);
            }
        }

        public override int GetInitialMediaCount(int portNumber) {
            try {
                // The local media hides the field. On a miss the count query receives "00"; if
                // GetMedia throws, its exception is wrapped again under COMMAND_GET_NUMBER_PRINT.
                var media = this.GetMedia(portNumber);
                return CommandBridge.CommandGetNumberPrintM(portNumber, media.Code);
            }
            catch (Exception e) {
                throw new ApplicationException(Cx2StatLibDef.COMMAND_GET_NUMBER_PRINT.ToString(), e);
            }
        }

        public override int GetFreeBuffer(int portNumber) {
            try {
                return CommandBridge.CommandGetFreeBufferM(portNumber);
            }
            catch (Exception e) {
                throw new ApplicationException(Cx2StatLibDef.COMMAND_GET_FREE_BUFFER.ToString(), e);
            }
        }

        public override CitizenMedia[] SupportedMedias {
            get {
                return this.media;
            }
        }
    }
}
