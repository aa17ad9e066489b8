/*
 * Calls the cloud save-as entitlement check and the user authorization check inside a started
 * add-in. Each test asserts the one message shown to the user or the one event dispatched.
 */
using System;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Xunit;

namespace ModelBrowser.Tests
{
    public class EntitlementTests
    {
        [Fact]
        public void SavingToTheCloudNeedsASubscription()
        {
            using (var host = new HostedAddIn())
            {
                // The two tests differ only in the first two flags. Both false gives the
                // subscription message, and both true gives the cloud worksharing one.
                Assert.False(Utility.HandleSubAndEntilementForSaveasCloudModelCommand(IntPtr.Zero, ProductType.Unknown, false, false, true));
                Assert.Contains("Switch to a subscription", host.Questions.Single());
            }
        }

        [Fact]
        public void AWorksharedCloudModelNeedsTheCloudWorksharingEntitlement()
        {
            using (var host = new HostedAddIn())
            {
                Assert.False(Utility.HandleSubAndEntilementForSaveasCloudModelCommand(IntPtr.Zero, ProductType.Unknown, true, true, true));
                Assert.Contains("You are not entitled to cloud worksharing.", host.Questions.Single());
            }
        }

        [Fact]
        public void TheUserAuthorizationOfNobodySignedInIsUndefined()
        {
            using (var host = new HostedAddIn())
            {
                Utility.CheckUserAuthorization();

                // The single event carries 0 as its value when nobody is signed in.
                Assert.Equal(new object[] { "EntitlementChanged", 0 }, host.Events.Single());
            }
        }
    }
}
