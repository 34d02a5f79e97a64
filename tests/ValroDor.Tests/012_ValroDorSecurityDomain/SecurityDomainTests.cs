/*
 * Checks that UpdateUser copies the editable user fields but keeps Id and Password, and that
 * UpdateWorkSpaceNoImage copies workspace settings but keeps Id and the screenshot, which
 * UpdateWorkSpace copies as well.
 */
using ValroDor.Security.Domain;
using Xunit;

namespace ValroDor.Tests.SecurityDomain
{
    public class SecurityDomainTests
    {
        [Fact]
        public void UpdatesCopyTheEditableFieldsOnly()
        {
            var user = new Users { Id = 1, Password = "keep", UserName = "old" };
            user.UpdateUser(new Users { Id = 2, Password = "new", UserName = "ana", Email = "a@b.pt", NotificationPhone = "91", IsEnable = true, Comment = "c" });
            // Id is long, so the expected value must be a boxed 1L for object equality to hold.
            Assert.Equal(new object[] { 1L, "keep", "ana", "a@b.pt", "91", true, "c" },
                new object[] { user.Id, user.Password, user.UserName, user.Email, user.NotificationPhone, user.IsEnable, user.Comment });

            var ws = new Workspace { Id = 5, ScreeShot = new byte[] { 1 } };
            var edit = new Workspace { Id = 9, Workspacename = "w", Comment = "c", Shared = true, Colunms = 3, Rows = 2, MinimizePositionID = 4, ScreeShot = new byte[] { 7 } };
            ws.UpdateWorkSpaceNoImage(edit);
            // ScreeShot[0] boxes a byte, hence (byte)1; the value 1 shows the old image was kept.
            Assert.Equal(new object[] { 5L, "w", "c", true, 3, 2, 4, (byte)1 },
                new object[] { ws.Id, ws.Workspacename, ws.Comment, ws.Shared, ws.Colunms, ws.Rows, ws.MinimizePositionID, ws.ScreeShot[0] });
            ws.UpdateWorkSpace(edit);
            Assert.Equal(7, ws.ScreeShot[0]);
            Assert.Equal(5L, ws.Id);
        }
    }
}
