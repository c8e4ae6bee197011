// Stand-in for the online licence deactivation service (Communication.Services), which cannot be
// reached here. Every request is refused: the answer is never GenuineAdvantageValidationSuccess.
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Communication.Helpers;
using FentaLor;

[assembly: InternalsVisibleTo("WpfLicDialog")]
[assembly: InternalsVisibleTo("Licence.Tests")]

namespace Communication.Services
{
    internal sealed class DeactivationStatus
    {
        public pt322wfd28jsw28a result;
        public string message;
        public pt322wfd28jsw29.LicenseType licenseType;
    }

    internal sealed class OnlineDeactivationService : IDisposable
    {
        public Task<DeactivationStatus> DeactivateAsync(LicenceInfo licenceInfo, string language)
        {
            return Task.FromResult(new DeactivationStatus
            {
                result = pt322wfd28jsw28a.LicenceNotFound,
                message = "The licence server refused the request (serial number " + licenceInfo.serialnumber + ").",
            });
        }

        public void Dispose()
        {
        }
    }
}
