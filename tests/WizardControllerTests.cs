using System;
using TORDEREL.Factoring.FS.ObleZo.Presentation;
using TORDEREL.Factoring.WizardController;
using Xunit;

namespace ObleZo.Tests
{
	public class WizardControllerTests
	{
		private class Page : WizardControl
		{
			public bool Forward = true;
			public int Reads;

			public Page(string name, string prev, string next, bool post, bool isLast)
				: base(name, prev, next, true, post, ButtonType.Next, false, isLast)
			{
			}

			public override void ReadData()
			{
				Reads++;
			}

			public override bool OnForwardClicked()
			{
				return Forward;
			}
		}

		[Fact]
		public void NavigatesThroughThePagesOfTheWizardDialog()
		{
			WzdFormMain dialog = WzdFormMain.GetWzdFormMain("Test");
			WizardController controller = new WizardController();
			controller.SetDialog(dialog);
			Page first = new Page("A", null, "B", false, false);
			Page second = new Page("B", "A", "C", true, false);
			Page last = new Page("C", null, null, false, true);
			controller.AddControl(first);
			controller.AddControl(second);
			controller.AddControl(last);
			controller.StartWizard();

			Assert.Same(first, controller.Controls[0]);
			Assert.Same(first, dialog.UIRoot.Controls[0]);
			Assert.Equal(1, first.Reads);
			Assert.False(dialog.NavigatePrevious.Enabled);

			first.Forward = false;
			((System.Windows.Forms.Button)dialog.NavigateNext).PerformClick();
			Assert.Same(first, dialog.UIRoot.Controls[0]);

			first.Forward = true;
			((System.Windows.Forms.Button)dialog.NavigateNext).PerformClick();
			Assert.Same(second, dialog.UIRoot.Controls[0]);
			Assert.Single(dialog.UIRoot.Controls);
			Assert.True(dialog.Post.Enabled);

			((System.Windows.Forms.Button)dialog.NavigatePrevious).PerformClick();
			Assert.Same(first, dialog.UIRoot.Controls[0]);
			Assert.Equal(2, first.Reads);

			((System.Windows.Forms.Button)dialog.NavigateNext).PerformClick();
			((System.Windows.Forms.Button)dialog.Post).PerformClick();
			Assert.Same(last, dialog.UIRoot.Controls[0]);
			Assert.False(dialog.NavigateNext.Enabled);

			((System.Windows.Forms.Button)dialog.NavigateFinish).PerformClick();
			Assert.False(dialog.Display);
			Assert.False(WzdFormMain.DoesWindowExist());
			Assert.NotSame(dialog, WzdFormMain.GetWzdFormMain("Neu"));
			WzdFormMain.GetWzdFormMain("Neu").Display = false;
		}
	}
}
