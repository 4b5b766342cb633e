/*
 * Checks that the virtual hardware reports no licences and no key boxes, and that asking for key
 * box information then fails.
 */
using Xunit;

namespace vxlapi_NET.Tests
{
    public class LicenseTests
    {
        [Fact]
        public void VirtualHardwareHasNoLicencesAndNoKeyBoxes()
        {
            using (Session s = new Session())
            {
                XLClass.xl_license_info[] licences = new XLClass.xl_license_info[8];
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, s.Driver.XL_GetLicenseInfo(0x3, ref licences, 8));
                Assert.Equal(8, licences.Length);
                Assert.All(licences, licence => Assert.Equal(0, licence.bAvailable));
                // Starts at 1, so reading 0 afterwards shows that the call wrote the count.
                uint boxes = 1;
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, s.Driver.XL_GetKeymanBoxes(ref boxes));
                Assert.Equal(0u, boxes);
            }
        }

        [Fact]
        public void KeymanInfoOfAMissingBoxIsAnError()
        {
            using (Session s = new Session())
            {
                uint mask = 0, serial = 0;
                ulong[] info = new ulong[4];
                // Box index 0 is requested although no box exists; the test requires only a status
                // other than success.
                Assert.NotEqual(XLDefine.XL_Status.XL_SUCCESS, s.Driver.XL_GetKeymanInfo(0, ref mask, ref serial, ref info));
            }
        }
    }
}
