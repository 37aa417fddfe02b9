/*
 * Starts Activity1 as the host would, then checks the button's layout text and that each tap
 * raises its shown count by one.
 */
namespace AndroidSerialization.Tests
{
	using Android.Widget;
	using Xunit;

	[Collection ("Debug log")]
	public class ActivityTests
	{
		[Fact]
		public void StartShowsHelloAndTapsCount ()
		{
			var activity = new Activity1 ();
			activity.PerformCreate (null);
			Button button = activity.FindViewById<Button> (Resource.Id.MyButton);

			Assert.Equal ("Hello World, Click Me!", button.Text);
			button.PerformClick ();
			Assert.Equal ("1 clicks!", button.Text);
			button.PerformClick ();
			Assert.Equal ("2 clicks!", button.Text);
		}
	}
}
