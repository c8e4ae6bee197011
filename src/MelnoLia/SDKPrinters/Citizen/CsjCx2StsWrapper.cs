using System;

namespace MelnoLia.SDKPrinters.Citizen {
    /// <summary>
    /// Uses the Csj SDK entry points for serial, firmware, media and free buffer, but the shared M
    /// entry points for state, life counter and print count.
    /// </summary>
    internal class CsjCx2StsWrapper : CitizenSDKWrapper {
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
                return CommandBridge.CommandGetSerialCsjM(portNumber);
            }
            catch (Exception e) {
                throw new ApplicationException("Get serial failed", e);
            }
        }

        public override string GetFirmwareVersion(int portNumber) {
            int outputBufferSize;
            string outputBuffer;
            try {
                CommandBridge.CommandGetFirmwareVersionCsjM(portNumber, out outputBuffer, out outputBufferSize);
                return outputBuffer;
            }
            catch (Exception e) {
                throw new ApplicationException("Get firmware failed", e);
            }
        }

        public override int GetLifeCounter(int portNumber) {
            try {
                return CommandBridge.CommandGetLifeCounterCutterM(portNumber);
            }
            catch (Exception e) {
                throw new ApplicationException("Get life counter failed", e);
            }
        }

        public override CitizenMedia GetMedia(int portNumber) {
            int outputBufferSize;
            string outputBuffer;
            try {
                // Chars 0–1 are the media code and 2–3 the reserved code. At least five chars are
                // required, or the read throws and is wrapped as "Get media failed".
                CommandBridge.CommandGetMediaCsjM(portNumber, out outputBuffer, out outputBufferSize);
                

                var codeChars = new char[2];
                outputBuffer.CopyTo(0, codeChars, 0, 2);
                string mediaCode = new string(codeChars);

                var reservedChars = new char[2];
                outputBuffer.CopyTo(2, reservedChars, 0, 2);
                string reservedCode = new string(reservedChars);

                char paperType = outputBuffer[4];

                // Entry 0 is searched only for code "99". An entry matches when its Code matches and its
                // AlternativeCode is either empty or equal to the reserved code; no match gives a
                // new "00" NoMedia instance.
                var startIndex = mediaCode == "99" ? 0 : 1;

                for (int i = startIndex; i < media.Length; i++) {
                    if (mediaCode == media[i].Code &&
                         (reservedCode == media[i].AlternativeCode ||
                          string.IsNullOrEmpty(media[i].AlternativeCode)))
                        return media[i];
                }
                var nullMedia = new CitizenMedia("00", null, CitizenPaperType.NoMedia);
                return nullMedia;
            }
            catch (Exception e) {
                throw new ApplicationException("Get media failed", e);
            }
        }

        public override int GetInitialMediaCount(int portNumber) {
            try {
                // Reads the count for whatever code GetMedia returns, "00" when unmatched. The
                // ApplicationException from GetMedia ends up as the inner exception here.
                var media = this.GetMedia(portNumber);
                return CommandBridge.CommandGetNumberPrintM(portNumber, media.Code);
            }
            catch (Exception e) {
                throw new ApplicationException("Get media counter failed", e);
            }
        }

        public override int GetFreeBuffer(int portNumber) {
            try {
                return CommandBridge.CommandGetFreeBufferCsjM(portNumber);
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

        // additional methods for continuous and panorama printing, CX4

        public int GetPanoramaStatus(int portNumber) {
            try {
                // The SDK value is returned unchanged and is not interpreted here.
                return CommandBridge.GetPrintInProgressCsjM(portNumber);
            }
            catch (Exception e) {
                throw new ApplicationException("PortgetPanoramaStatus failed", e);
            }
        }

        public bool IsPanoramaPrintable(int portNumber) {
            try {
                // Any positive SDK result means printable; zero or negative means not.
                return CommandBridge.IsPanoramaPrintableM(portNumber) > 0;
            }
            catch (Exception e) {
                throw new ApplicationException("IsPanoramaPrintable status failed", e);
            }
        }

        /// <summary>
        /// The SetCutterMode command sets the cut mode.
        /// This setting is enabled when CUT_EVERY/PER_LENGTH of the PRINT command is set to ‘0’. Set it up by setting the FAP (from A to P) value to 1.
        /// Relationship between FAP and cut mode is
        /// 1=To cut at the time of print end. 
        /// 3=To cut 15 mm(0.6 inch) before print end. 
        /// 4=To cut 30 mm(1.2 inch) before print end. 
        /// 5=To cut 45 mm(1.8 inch) before print end. 
        /// 6=To cut 60 mm(2.4 inch) before print end. 
        /// 7=To cut 75 mm(3.0 inch) before print end. 
        /// 8=To cut 90 mm(3.5 inch) before print end. 
        /// 9=To cut100 mm(3.9 inch) before print end. 
        /// Enter 0 if you do not want to setup a cut mode independently. 
        /// When you want to print labels at random intervals, select ‘1’. 
        /// When you want to print panoramas, select 0        
        /// </summary>
        public bool SetCutterMode(int portNumber, uint cutterMode) {
            try {
                // The uint is cast to int unchecked, so values above int.MaxValue turn negative.
                // The mode goes to the SDK as given, and only a positive result counts as success.
                return CommandBridge.CommandSetCutterModeCsjM(portNumber, (int)cutterMode) > 0;
            }
            catch (Exception e) {
                throw new ApplicationException("SetCutterMode failed", e);
            }
        }

        /// <param name="contPanoramaMode">
        /// To print continuously, each page must be as long as the label length.
        // OFF: To stop continuous print.
        // ON: To start continuous printing.
        // RESET: To reset the printer.
        // 
        /// 2 ON + PANO: To pass through the area around the printer head in continuous printing.
        /// If this command is not sent, the print will halt at the location of the printer head every time the specified number of lines is printed.
        // 
        /// Continuous printing stops automatically:
        /// When a release note is delivered,
        /// When there is no print data to be printed,
        /// If an error occurs (cutter error, label feed error).
        /// 
        /// Very important: Continuous printing will stop if the print data does not exceed 40 lines (about 10mm) for a full length(448.8mm) label. Label lengths greater than 448.8mm are not supported.
        /// </param>
        /// Summary:
        ///     Sends the continuous print command to beging to prepare to print a panorama print.
        /// 
        /// Parameters:
        ///   Overlap: Help text taken from the SDK documentation. Overlap amount of panoramic print job when using the continuous panoramic print function. Input a value from 0 to 3937 (in hundreds of an inch), setting overlap in 0.01 inch increments. 
        /// 
        ///   Sets the overlap length in continuous panoramic printing. Set the value between 0 and 45 inches in 0.01 inch increments. The specification
        ///     is up to 3937 which corresponds to 39 inches 37 hundreds.
        /// Returns:
        ///     true - When the message is successfully accepted on command line
        ///     false - Otherwise
        public bool SetContPanorama(int portNumber, uint contPanoramaMode, int overlapHundredOfInches) {
            try {
                // Overlap goes through unchanged in hundredths of an inch, e.g. 250 is 2.5 inches
                // and 3937 is 39.37 inches, about 1000 mm. The mode is cast to int as in
                // SetCutterMode.
                return CommandBridge.CommandSetContPanoramaCsjM(portNumber, (int)contPanoramaMode, overlapHundredOfInches) > 0;
            }
            catch (Exception e) {
                throw new ApplicationException("SetContPanorama failed", e);
            }
        }
    }
}
