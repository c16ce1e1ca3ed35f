using System.IO;
using SyneLin.Common;
using SyneLin.WsLib;
using Xunit;

namespace Tests.SyneLin044
{
	public class DataSerializerTests
	{
		[Fact]
		public void Data_record_round_trips_through_binary_and_xml()
		{
			var rec = new DataRec { Id = 7, TypeValue = TypeValue.Object, Data = new byte[] { 1, 2, 3 } };

			DataRec fromBin = DataSerializer<DataRec>.ReadBIN(DataSerializer<DataRec>.WriteBIN(rec));
			DataRec fromXml = DataSerializer<DataRec>.ReadXmlFromString(DataSerializer<DataRec>.WriteToXmlString(rec));

			Assert.True(rec.Equals(fromBin));
			Assert.True(rec.Equals(fromXml));
			Assert.Equal(TypeValue.Object, fromXml.TypeValue);
		}

		[Fact]
		public void Double_params_of_opposite_sign_differ()
		{
			System.IEquatable<object> two = new DoubleParam { Value = 2.0 };

			Assert.False(two.Equals(new DoubleParam { Value = -2.0 }));
			Assert.True(two.Equals(new DoubleParam { Value = 2.0 + 1e-11 }));
		}

		[Fact]
		public void File_open_for_reading_elsewhere_can_still_be_read()
		{
			var rec = new DataRec { Id = 7, TypeValue = TypeValue.Object, Data = new byte[] { 1, 2, 3 } };
			string path = Path.Combine(Path.GetTempPath(), "datarec-" + System.Guid.NewGuid() + ".xml");
			try
			{
				DataSerializer.WriteXML(path, rec, typeof(DataRec));
				using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
				{
					Assert.True(rec.Equals(DataSerializer.ReadXML(path, typeof(DataRec))));
				}
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void Missing_file_reads_as_null()
		{
			Assert.Null(DataSerializer.ReadXML(Path.Combine(Path.GetTempPath(), "no-such-file.xml"), typeof(DataRec)));
		}
	}
}
