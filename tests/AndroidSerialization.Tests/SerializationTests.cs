/*
 * Round-trips a Test graph through TestSerialization and checks that concrete subtypes and values
 * survive. Log captures Trace output during an action, so tests can check the success log and that
 * failures are logged and return null.
 */
namespace AndroidSerialization.Tests
{
	using System;
	using System.Diagnostics;
	using System.IO;
	using Test;
	using Xunit;

	/// <summary>
	/// Trace listeners are process-wide, so sharing this xUnit collection keeps these tests from
	/// running in parallel with others that write to the log.
	/// </summary>
	[Collection ("Debug log")]
	public class SerializationTests
	{
		public class Unknown : TestBase
		{
		}

		static string Log (Action action)
		{
			var log = new StringWriter ();
			var listener = new TextWriterTraceListener (log);
			Trace.Listeners.Add (listener);
			try {
				action ();
			} finally {
				// Removed in finally so later output never lands in this log, even when the action
				// throws.
				Trace.Listeners.Remove (listener);
			}
			return log.ToString ();
		}

		[Fact]
		public void ExecuteLogsSubtypesAfterRoundTrip ()
		{
			string log = Log (() => new TestSerialization ().Execute ());

			string deserialized = log.Substring (log.IndexOf ("Deserialized:"));
			Assert.Equal (new[] { "Deserialized:", "   Test1:Test.Test1", "   Test2:Test.Test2",
				"   TestList[0]:Test.Test1", "   TestList[1]:Test.Test2" },
				deserialized.Split (Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
		}

		[Fact]
		public void RoundTripKeepsSubtypesAndValues ()
		{
			var ts = new TestSerialization ();
			var original = new Test ();
			((Test1) original.Test1).Test1String = "changed";
			original.TestList[1].TestBaseInt = 7;

			Test copy = ts.Deserialize<Test> (ts.Serialize (original));

			Assert.Equal ("changed", Assert.IsType<Test1> (copy.Test1).Test1String);
			Assert.Equal (2, Assert.IsType<Test2> (copy.Test2).Test2Int);
			Assert.IsType<Test1> (copy.TestList[0]);
			Assert.Equal (7, Assert.IsType<Test2> (copy.TestList[1]).TestBaseInt);
		}

		[Fact]
		public void FailuresAreLoggedAndGiveNull ()
		{
			var ts = new TestSerialization ();
			Test result = new Test ();
			// result starts non-null, so the null check shows that the failed parse of truncated
			// JSON assigned null.
			Assert.Contains ("Exception", Log (() => result = ts.Deserialize<Test> ("{\"Test1\":")));
			Assert.Null (result);

			var unknown = new Test { Test2 = new Unknown () };
			string json = "";
			Assert.Contains ("Unknown", Log (() => json = ts.Serialize (unknown)));
			Assert.Null (json);
		}
	}
}
