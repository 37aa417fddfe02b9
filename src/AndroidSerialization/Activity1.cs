/*
 * Shows a click-counting button and, on every activity creation, runs a JSON round trip that logs
 * to debug output.
 */
namespace AndroidSerialization
{
	using Android.App;
	using Android.Content;
	using Android.OS;
	using Android.Widget;
	using Test;

	[Activity (Label = "AndroidSerialization", MainLauncher = true, Icon = "@drawable/icon")]
	public class Activity1 : Activity
    {
		int count = 1;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			
			SetContentView (Resource.Layout.Main);
			
			Button button = FindViewById<Button> (Resource.Id.MyButton);
			
			button.Click += delegate {
				// Post-increment shows the current count and then advances it, so the first click
				// reads "1 clicks!".
				button.Text = string.Format ("{0} clicks!", count++);
			};

            new TestSerialization ().Execute ();
		}
	}
}
