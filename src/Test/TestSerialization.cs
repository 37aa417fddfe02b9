/*
 * Builds an object graph whose fields are declared as a base type but hold two subclasses,
 * serializes it to JSON with DataContractJsonSerializer, reads it back, and logs each field's
 * runtime type before and after so the two can be compared. Serialize and Deserialize each catch
 * any exception, log it, and return null or default instead of throwing. The KnownType attributes
 * on the base contract are what let the serializer accept and rebuild the subclass instances
 * behind base-typed members.
 */
namespace Test {
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Text;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Json;

    public class TestSerialization {

        public void Execute () {

            Test test = new Test ();

            Log ("Original:");
            // Runtime types, not the declared TestBase, are logged; Test's constructor guarantees
            // that list indices 0 and 1 exist.
            Log ("   Test1:" + test.Test1.GetType ());
            Log ("   Test2:" + test.Test2.GetType ());
			Log ("   TestList[0]:" + test.TestList[0].GetType ());
            Log ("   TestList[1]:" + test.TestList[1].GetType ());

            string json = Serialize (test);

            Test test2 = Deserialize<Test> (json);

            Log ("Deserialized:");
            Log ("   Test1:" + test2.Test1.GetType ());
            Log ("   Test2:" + test2.Test2.GetType ());
            Log ("   TestList[0]:" + test2.TestList[0].GetType ());
            Log ("   TestList[1]:" + test2.TestList[1].GetType ());
        }

        public T Deserialize<T> (string json) {
            T deserializeObject = default(T);
            try {
                 // The string is encoded as UTF-16LE; ReadObject detects the JSON encoding from
                 // the bytes, so this need not match the UTF-8 that Serialize produces.
                 byte[] data = System.Text.Encoding.Unicode.GetBytes(json);
                
                 using (MemoryStream stream = new MemoryStream (data)) {
                    DataContractJsonSerializer dataContract = new DataContractJsonSerializer (typeof(T));
                    deserializeObject = (T)dataContract.ReadObject (stream);
                }
            } catch (Exception ex) {
                Log(ex.ToString ());
            }

            return deserializeObject;
        }

        public string Serialize (object instance) {
            string serializedString = null;

            try {
                using (MemoryStream stream = new MemoryStream ()) {
                    DataContractJsonSerializer dataContract = new DataContractJsonSerializer (instance.GetType ());
                    dataContract.WriteObject (stream, instance);
                    // Rewinds after writing; otherwise ReadToEnd would start at the end and return
                    // an empty string.
                    stream.Position = 0;
                    using (StreamReader reader = new StreamReader (stream)) {
                        serializedString = reader.ReadToEnd ();
                    }
                }
            } catch (Exception ex) {
                Log(ex.ToString ());
            }

            return serializedString;
        }

		public void Log (string info)
		{
			System.Diagnostics.Debug.WriteLine (info);
		}
	}
	
	
	[DataContract]
	[KnownType (typeof(Test2))]
	[KnownType (typeof(Test1))]
	public class TestBase {
		[DataMember]
		public string TestBaseString;
		
		[DataMember]
		public int TestBaseInt;
		
		/// <summary>
		/// These constructors only run for freshly built objects; the data contract serializer does
		/// not call them when deserializing, so read-back values come from the JSON alone.
		/// </summary>
		public TestBase () {
			TestBaseString = "TestBaseString";
			TestBaseInt = -1;
		}
	}
	
	[DataContract]
	public class Test1: TestBase {
		[DataMember]
		public string Test1String;
		
		[DataMember]
		public int Test1Int;

		public Test1 () {
			Test1String = "Test1String";
			Test1Int = 1;
		}
	}
	
	[DataContract]
	public class Test2: TestBase {
		[DataMember]
		public string Test2String;
		
		[DataMember]
		public int Test2Int;
		
		public Test2 () {
			Test2String = "Test2String";
			Test2Int = 2;
		}
	}

	[DataContract]
	public class Test {
		[DataMember]
		public TestBase Test1;
		
		[DataMember]
		public TestBase Test2;

		[DataMember]
        public List<TestBase> TestList;

		public Test () {
			Test1 = new Test1 ();
			Test2 = new Test2 ();
			TestList = new List<TestBase> ();
			TestList.Add (new Test1());
			TestList.Add (new Test2());
		}
	}
}
