/*
 * These tests build the plug-in through Host.NewPlugin and check three things: the captions it
 * loads, how the operator edit models delete operators, and how SettingRequestData counts target
 * IDs. In the delete tests, one UserManageAccessor is filled first and handed to the plug-in, and
 * Initialize runs before any model is made. The models come from New, so every field they hold is
 * at its default. A delete can therefore reach the operator list only through what Initialize set
 * up. Because of this shared state, the tests run one at a time, as the assembly attribute in
 * Host.cs requires.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Dradevio.Consoles.Domains.Datas.SystemConfigDomain;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Model;
using Dradevio.Platform.Frameworks.Creators;
using Xunit;

namespace EditSelectMenu.Tests
{
    /// <summary>
    /// Jobs 3 and 5, in the model parts that run without WPF, and the request data rule.
    /// </summary>
    public class ModelTests
    {
        [Fact]
        public void ScreenCaptionsComeFromDictionary()
        {
            var plugin = Host.NewPlugin(new UserManageAccessor());
            plugin.Initialize();
            // With no domain model passed, GetDomainExtender still returns the model, and the cast
            // depends on that.
            var model = (EditSelectMenuDomainExtenderModel)plugin.GetDomainExtender(null, null);

            EditSelectMenuDisplaySetting captions = model.ItemViewData.EditMenuDisplaySetting;
            // Each assertion reads a different view's caption, so a missing dictionary entry shows
            // up as a failure for that view only.
            Assert.Equal("Close", captions.OperatorView.OperatorCloseButtonCaption.LocalizeInfo.Value);
            Assert.Equal("21-40", captions.DepartmentView.DepartmentTabHeader2.LocalizeInfo.Value);
            Assert.Equal("Delete", captions.LocationView.LocationTrashButton.LocalizeInfo.Value);
            Assert.Equal("Exam Room", captions.ExamRoomView.LocalizeInfo.Value);
            Assert.Equal("Save the changes?", captions.DepartmentView.SaveSettings.LocalizeInfo.Value);
        }

        [Fact]
        public void OperatorDeleteRemovesOperatorAndItsUser()
        {
            UserManageAccessor users = Users();
            users.Operators.Add(new OperatorMainte { OperatorID = 13, OperatorName_Single = "Brown" });
            Host.NewPlugin(users).Initialize();

            // The three names take three paths: an empty name, a named operator who has a login,
            // and a named operator who has none.
            New<OperatorEditModel>().DeleteOperator("");
            New<OperatorEditModel>().DeleteOperator("Smith");
            New<OperatorEditModel>().DeleteOperator("Brown");

            // Before the deletes the operator IDs are 1, 11, 12 and 13, and the logins belong to
            // 11 and 12. Deleting "" leaves operator 1 in place, even though its name is empty.
            // Deleting 11 also removes its login, and deleting 13 needs no login, which leaves
            // operators 1 and 12 and one login.
            Assert.Equal(new[] { 1, 12 }, users.Operators.Select(o => o.OperatorID));
            Assert.Equal(new[] { "jones1" }, users.Users.Select(u => u.LoginID));
        }

        [Fact]
        public void RenameScreenDeleteRemovesOperator()
        {
            UserManageAccessor users = Users();
            Host.NewPlugin(users).Initialize();

            // The rename screen's model deletes by name as well. Operator 12 goes and 1 and 11
            // stay, and the logins are not checked here.
            New<ItemEditModel>().DeleteOperator("Jones");

            Assert.Equal(new[] { 1, 11 }, users.Operators.Select(o => o.OperatorID));
        }

        [Fact]
        public void TargetIDNumCountsTargetLevelIDsOfLargeLayoutOnly()
        {
            var request = new SettingRequestData
            {
                LayoutType = LayoutType.Large,
                LargeLevelID = new List<uint> { 1, 2 },
                MiddleLevelID = new List<IMiddleLevelID> { null, null, null },
                TargetLevel = 1
            };
            // At target level 1 the count is the number of large IDs, here 2.
            Assert.Equal(2, request.TargetIDNum);
            request.TargetLevel = 2;
            // At level 2 the count is the number of middle IDs, here 3, so null entries are
            // counted.
            Assert.Equal(3, request.TargetIDNum);
            request.TargetLevel = 3;
            // Level 3 counts nothing, and neither does any layout other than Large.
            Assert.Equal(0, request.TargetIDNum);
            request.LayoutType = LayoutType.Edit;
            request.TargetLevel = 1;
            Assert.Equal(0, request.TargetIDNum);
        }

        /// <summary>
        /// The model as its parameterless constructor leaves it: every field at its default. The
        /// constructor itself can't run here, because its field initializers store into fields
        /// typed with view models, whose WPF fields the JIT then loads.
        /// </summary>
        private static T New<T>()
        {
            // Neither the constructor nor the field initializers run here.
            return (T)RuntimeHelpers.GetUninitializedObject(typeof(T));
        }

        /// <summary>
        /// A system operator with no name, and Smith and Jones with their logins.
        /// </summary>
        private static UserManageAccessor Users()
        {
            var users = new UserManageAccessor();
            users.Operators.Add(new OperatorMainte { OperatorID = 1, OperatorName_Single = "" });
            users.Operators.Add(new OperatorMainte { OperatorID = 11, OperatorName_Single = "Smith" });
            users.Operators.Add(new OperatorMainte { OperatorID = 12, OperatorName_Single = "Jones" });
            users.Users.Add(new UserMainte { OperatorID = 11, LoginID = "smith1" });
            users.Users.Add(new UserMainte { OperatorID = 12, LoginID = "jones1" });
            return users;
        }
    }
}
