// A stand-in for the Android host's part: starts the app's main activity, shows the Debug log on the
// console (as logcat would) and taps the view whose id name is typed on each line of input.
namespace Launcher
{
	using System;
	using System.Linq;
	using System.Reflection;
	using Android.App;
	using Android.Views;

	static class Program
	{
		static void Main ()
		{
			System.Diagnostics.Trace.Listeners.Add (new System.Diagnostics.ConsoleTraceListener ());
			Type main = Assembly.Load ("AndroidSerialization").GetTypes ()
				.First (t => t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true);
			Console.WriteLine (main.GetCustomAttribute<ActivityAttribute> ().Label);
			var activity = (Activity) Activator.CreateInstance (main);
			activity.PerformCreate (null);
			foreach (var (name, view) in activity.Views)
				Console.WriteLine ($"[{name}] {view.Text}");

			for (string line; (line = Console.ReadLine ()) != null;) {
				string name = line.Trim ();
				if (activity.Views.TryGetValue (name, out View view)) {
					view.PerformClick ();
					Console.WriteLine ($"[{name}] {view.Text}");
				} else
					Console.WriteLine ($"No view '{name}' on this screen.");
			}
		}
	}
}
