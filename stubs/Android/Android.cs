// A plain stand-in for the Android host's API (Android cannot run here): only the members that the
// app calls, inflating its layout from the resources that its build embeds.
namespace Android.App
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Xml.Linq;
	using Android.Content;
	using Android.OS;
	using Android.Views;
	using Android.Widget;

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public string Icon { get; set; }
	}

	public class Activity : Context
	{
		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
		readonly Dictionary<string, View> views = new Dictionary<string, View> ();

		/// <summary>The screen's views by id name, as the host shows them.</summary>
		public IReadOnlyDictionary<string, View> Views => views;

		/// <summary>The host's call that starts the activity.</summary>
		public void PerformCreate (Bundle savedInstanceState)
		{
			OnCreate (savedInstanceState);
		}

		protected virtual void OnCreate (Bundle savedInstanceState)
		{
		}

		public void SetContentView (int layoutResID)
		{
			string layout = ResourceFields ("Layout").First (f => (int) f.GetValue (null) == layoutResID).Name;
			views.Clear ();
			foreach (XElement element in Load ("layout/" + layout + ".axml").Root.DescendantsAndSelf ()) {
				string id = (string) element.Attribute (android + "id");
				string name = id?.Substring (id.IndexOf ('/') + 1) ?? element.Name.LocalName;
				View view = element.Name.LocalName == "Button" ? new Button () : new View ();
				view.Id = id == null ? 0 : (int) ResourceFields ("Id").First (f => f.Name == name).GetValue (null);
				view.Text = Text ((string) element.Attribute (android + "text"));
				views[name] = view;
			}
		}

		public T FindViewById<T> (int id) where T : View
		{
			return views.Values.FirstOrDefault (v => v.Id == id) as T;
		}

		string Text (string value)
		{
			if (value == null || !value.StartsWith ("@string/"))
				return value;
			return Load ("values/Strings.xml").Root.Elements ("string")
				.First (s => (string) s.Attribute ("name") == value.Substring ("@string/".Length)).Value;
		}

		FieldInfo[] ResourceFields (string kind)
		{
			return GetType ().Assembly.GetTypes ()
				.First (t => t.Name == kind && t.DeclaringType?.Name == "Resource").GetFields ();
		}

		XDocument Load (string path)
		{
			using (Stream stream = GetType ().Assembly.GetManifestResourceStream ("Resources/" + path))
				return XDocument.Load (stream);
		}
	}
}

namespace Android.Content
{
	public abstract class Context
	{
	}
}

namespace Android.OS
{
	public sealed class Bundle
	{
	}
}

namespace Android.Views
{
	using System;

	public class View
	{
		public int Id { get; set; }
		public string Text { get; set; }
		public event EventHandler Click;

		/// <summary>A tap on the view.</summary>
		public void PerformClick ()
		{
			Click?.Invoke (this, EventArgs.Empty);
		}
	}
}

namespace Android.Widget
{
	public class Button : Android.Views.View
	{
	}
}

namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		// The app's Resource class holds every id; there are no library ids to update.
		public static void UpdateIdValues ()
		{
		}
	}
}
