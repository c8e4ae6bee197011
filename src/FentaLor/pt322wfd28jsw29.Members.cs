using System;
using System.Globalization;
using Communication.Helpers;
using Communication.Model;

namespace FentaLor
{
    /// <summary>
    /// Answers of the online deactivation service.
    /// </summary>
    public enum pt322wfd28jsw28a
    {
        GenuineAdvantageValidationSuccess,
        DealerCodeFormatInvalid,
        GenuineAdvantageKeyFormatInvalid,
        SerialNumberFormatInvalid,
        LicenceNotFound,
    }

    /// <summary>
    /// The members of the licence object that the dialogs and the program call. The licence engine
    /// behind them (LIC3) holds no licence parameters and no stored licence, so every check refuses
    /// and no serial number, activation or deactivation code is made. Server requests go through
    /// CommunicationWrapper to the licence server, which does not answer.
    /// </summary>
    public partial class pt322wfd28jsw29 : IDisposable
    {
        public enum LicenseType
        {
            LicenseUpgradeStarter,
        }

        public enum EStatus
        {
            NotEnable,
        }

        public class LicenceState
        {
            public string SerialNumber { get; set; }
            public DateTime ExpirationDate { get; set; }
            public DateTime WarnDate { get; set; }
            public int DocumentsRemaining { get; set; }
        }

        public class CheckResult
        {
            public EStatus Status { get; set; }
            public LicenceState Licence { get; set; }
        }

        /// <summary>
        /// The code made by the last licence-code generation.
        /// </summary>
        public class GeneratedCode
        {
            public string il120zve12hc18aal24 { get; internal set; }
        }

        private string deactivationCode;

        public pt322wfd28jsw29()
        {
            licManagment = new LIC3.LicenceManagment();
            dongleKey = new LIC3.RockeyDongleKey();
            verifyLicenceInfo = new LicenceServerCall<LicenceInfoCallResult>(this, CommunicationWrapper.Commands.LicGetLicenceInfo,
                (code, second, culture) => CommunicationWrapper.GetLicenceInfoToBase64(code, culture));
            updateLicenceInfo = new LicenceServerCall<UpdateLicenceInfoCallResult>(this, CommunicationWrapper.Commands.LicUpgradeLicence,
                (code, second, culture) => CommunicationWrapper.UpgradeLicenceToBase64(sNumber, code, culture));
            activateLicence = new LicenceServerCall<ActivateLicenceCallResult>(this, CommunicationWrapper.Commands.LicRenewLicence,
                (code, second, culture) => CommunicationWrapper.RenewLicenceToBase64(code, second, culture));
            deactivateLicence = new LicenceServerCall<DeactivateLicenceCallResult>(this, CommunicationWrapper.Commands.LicUninstallLicence,
                (code, second, culture) => CommunicationWrapper.UninstallLicenceToBase64(code, deactivationCode, culture));
        }

        internal LicenceServerCall<LicenceInfoCallResult> verifyLicenceInfo { get; }
        internal LicenceServerCall<UpdateLicenceInfoCallResult> updateLicenceInfo { get; }
        internal LicenceServerCall<ActivateLicenceCallResult> activateLicence { get; }
        internal LicenceServerCall<DeactivateLicenceCallResult> deactivateLicence { get; }

        public int SerialNumberLength
        {
            get { return licManagment.SerialNumberLength; }
        }

        public string SerialNumber
        {
            get { return sNumber; }
        }

        public string CompanyName { get; private set; }
        public string CompanyAddress { get; private set; }
        public string DeactivationCode
        {
            get { return deactivationCode; }
        }

        public GeneratedCode ln30q9ss9buxi31 { get; } = new GeneratedCode();
        public string ly7ig16in1mo30ak { get; private set; }
        public string ch19d76xy436421 { get; private set; }
        public string li16l0iup56i4b8d { get; private set; }
        public bool il18i2i4r340f23e9
        {
            get { return isLoaded && licManagment.IsLicenceValid; }
        }

        /// <summary>
        /// The protected message table is not in the repository and is never decoded.
        /// </summary>
        public string StringResource22
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Checks the stored licence; the result carries no licence when the check refuses.
        /// </summary>
        public bool Check(out CheckResult result)
        {
            result = new CheckResult { Status = EStatus.NotEnable };
            return il18i2i4r340f23e9;
        }

        public Result pt407i15ba5oz24c44()
        {
            return generateLicenceCode();
        }

        public Result pt391u9ypej219340()
        {
            return generateLicenceCode();
        }

        private Result generateLicenceCode()
        {
            licManagment.GenerateLicenceCode(out string code);
            ln30q9ss9buxi31.il120zve12hc18aal24 = code;
            return isLoaded ? Result.LicenceNotValid : Result.NotLoaded;
        }

        public bool pt369c5dlfkcy43630(string serialNumber)
        {
            return licManagment.CheckSerialNumber(serialNumber);
        }

        public bool pt409yavnv7d25743(string serialNumber)
        {
            return licManagment.CheckSerialNumber(serialNumber);
        }

        public bool ch19al5nqeiowdra(string serialNumber)
        {
            return licManagment.CheckSerialNumber(serialNumber);
        }

        public bool GenerateDeactivationCode(bool forDeactivation)
        {
            return licManagment.GenerateDeactivationCode(out deactivationCode);
        }

        /// <summary>
        /// Reads an activation code; true when the code could be read.
        /// </summary>
        public bool ProcessActivationCode(string activationCode, out Result result)
        {
            result = isLoaded ? Result.WrongActivationCode : Result.NotLoaded;
            return licManagment.ProcessActivationCode(activationCode);
        }

        /// <summary>
        /// Stores the licence of an activation code.
        /// </summary>
        public bool InstallActivationCode(string activationCode)
        {
            return licManagment.ProcessActivationCode(activationCode);
        }

        internal ActivationAddressData getActivationAddressData(string licenceCode)
        {
            string request = CommunicationWrapper.GetAddressDataToBase64(licenceCode, CultureInfo.CurrentUICulture.Name);
            return CommunicationWrapper.Decode(sendToLicenceServer(request), CommunicationWrapper.Commands.LicGetAddressData) as ActivationAddressData;
        }

        public void proceedNextLicencePhase(string code)
        {
            licManagment.ProcessActivationCode(code);
        }

        public void GenerateLicenceCodes(Action<Result, string> callback, object onlineStatus)
        {
            callback(generateLicenceCode(), ln30q9ss9buxi31.il120zve12hc18aal24);
        }

        public void DeactivateLicence(Action<Result, string> callback)
        {
            callback(GenerateDeactivationCode(true) ? Result.OK : (isLoaded ? Result.LicenceNotValid : Result.NotLoaded), deactivationCode);
        }

        public string getRegistrationErrorInfo(Exception exception)
        {
            return "Serial number: " + sNumber + Environment.NewLine + "Dealer code: " + dealerCode
                + Environment.NewLine + (exception == null ? string.Empty : exception.ToString());
        }

        public void HandleException(Exception exception)
        {
            LIC3.Log.Add(exception.Message);
        }

        public void Dispose()
        {
            isLoaded = false;
        }

        internal string sendToLicenceServer(string base64Request)
        {
            return licManagment.SendRequest(base64Request);
        }
    }

    /// <summary>
    /// One request to the licence server: the request is encoded, sent and the answer decoded.
    /// CorrectCall is true only for a decoded answer without an error.
    /// </summary>
    internal sealed class LicenceServerCall<T> where T : LicenceCallResult, new()
    {
        private readonly pt322wfd28jsw29 owner;
        private readonly CommunicationWrapper.Commands command;
        private readonly Func<string, string, string, string> buildRequest;

        internal LicenceServerCall(pt322wfd28jsw29 owner, CommunicationWrapper.Commands command, Func<string, string, string, string> buildRequest)
        {
            this.owner = owner;
            this.command = command;
            this.buildRequest = buildRequest;
        }

        public T Execute(string code, string second = null)
        {
            string request = buildRequest(code, second, CultureInfo.CurrentUICulture.Name);
            object answer = CommunicationWrapper.Decode(owner.sendToLicenceServer(request), command);
            var result = new T { Data = new LicenceCallData() };
            ErrorBase error = null;
            if (answer is LicenceInfo info)
            {
                result.Data.LicenceInfo = info;
                error = info.Error;
            }
            else if (answer is ActivationActivateLicenceInfo activation)
            {
                result.Data.Code = activation.Code;
                error = activation.Error;
            }
            result.CorrectCall = answer != null && (error == null || error.Code == Communication.API.ErrorCode.None);
            return result;
        }
    }
}
