using System.Linq;
using System.Windows.Forms;
using Activation;
using Dialogs;
using LicenseCheck;
using ReasonPicker;
using Splash;
using Xunit;

namespace randomStudent.Tests
{
    public class DialogTests
    {
        [Fact]
        public void SplashShowsThePhotoItIsGiven()
        {
            using (SplashForm splash = new SplashForm())
            {
                splash.SetImageLocation("/photos/张三.jpg");

                Assert.Equal("/photos/张三.jpg", splash.Controls.OfType<PictureBox>().Single().ImageLocation);
            }
        }

        [Fact]
        public void ReasonOkConfirmsTheTrimmedReason()
        {
            using (ReasonDialog dialog = new ReasonDialog())
            {
                Private.Field<TextBox>(dialog, "reasonTextBox").Text = "  上课讲话 ";

                Private.Call(dialog, "okButton_Click", dialog, System.EventArgs.Empty);

                Assert.True(dialog.OK);
                Assert.Equal("上课讲话", dialog.Reason);
            }
        }

        [Fact]
        public void AboutShowsTheStoredKey()
        {
            using (AboutDialog about = new AboutDialog())
            {
                Assert.Equal(LicenseManager.LoadEncryptedKey(), Private.Field<Label>(about, "serialLabel").Text);
            }
        }

        [Fact]
        public void ActivationSaysTheMachineCodeIsUnreadableAndRegistrationFails()
        {
            using (ActivationForm activation = new ActivationForm())
            {
                activation.Show();
                Assert.Equal("无法读取本机机器码", Private.Field<TextBox>(activation, "machineCodeTextBox").Text);

                Private.Field<TextBox>(activation, "codeTextBox").Text = "ABCD-1234";
                Private.Field<Button>(activation, "registerButton").PerformClick();

                Assert.Equal("未注册", Private.Field<Label>(activation, "resultLabel").Text);
                Assert.False(LicenseManager.GetRegistrationStatus());
            }
        }
    }
}
