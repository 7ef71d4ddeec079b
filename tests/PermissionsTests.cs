/*
 * Checks that the permission list holds exactly one entry, the security administration permission.
 */
using LightSwitchApplication;
using Xunit;

namespace PictureFileManager.Tests
{
    public class PermissionsTests
    {
        [Fact]
        public void All_permissions_are_the_ones_the_model_declares()
        {
            Assert.Equal(new[] { Permissions.SecurityAdministration }, Permissions.AllPermissions);
        }
    }
}
