/*
 * Checks face entry: a face result pushed straight to an in-process VendingService lets that
 * member pass the hosted service's FacePass once. Both run in the test process.
 */
using System;
using NordaLio.VendingMachineDevice.JieLeApi;
using Xunit;

namespace NordaLio.Tests
{
    [Collection("service")]
    public class VendingAndFaceTests
    {
        private readonly ILocalService service;

        public VendingAndFaceTests(ServiceFixture fixture)
        {
            service = fixture.Client;
        }

        [Fact]
        public void FaceResultLetsTheMemberPassOnce()
        {
            // Set one second back, so a pass time stamped in the same moment still counts.
            DateTime before = DateTime.Now.AddSeconds(-1);
            FacePushDataResult answer = new VendingService().faceResult(new FaceResultModel { body = new FaceResultBody { matched = "1", per_id = "M100", sn = "Lee" } });
            Assert.Equal(1, answer.body.gate_ctrl.open);

            DateTime passTime = DateTime.MinValue;
            Assert.True(service.FacePass("M100", ref passTime));
            Assert.True(passTime >= before);
            // The first call uses the pass up, and a member without a matched result never passes.
            Assert.False(service.FacePass("M100", ref passTime));
            Assert.False(service.FacePass("M101", ref passTime));
        }

        [Fact]
        public void UnmatchedFaceDoesNotPass()
        {
            new VendingService().faceResult(new FaceResultModel { body = new FaceResultBody { matched = "0", per_id = "M102" } });
            DateTime passTime = DateTime.MinValue;
            Assert.False(service.FacePass("M102", ref passTime));
        }
    }
}
