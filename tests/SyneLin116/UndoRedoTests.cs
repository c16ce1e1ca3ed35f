using System.Runtime.Serialization;
using SyneLin.Common;
using Xunit;

namespace Tests.SyneLin116
{
	public class UndoRedoTests
	{
		[DataContract]
		public class Beam
		{
			[DataMember]
			public string Name { get; set; }

			[DataMember]
			public double Length { get; set; }
		}

		private static (UrService, UrClientComplex<Beam>) Edited()
		{
			var service = new UrService();
			var beam = new UrClientComplex<Beam>();
			service.RegisterClient(beam);
			// The first value of a property is its start state, not an edit.
			beam.SetProperty("Name", "B1");
			beam.SetProperty("Length", 4.0);
			return (service, beam);
		}

		[Fact]
		public void Edit_undo_redo()
		{
			var (service, beam) = Edited();
			beam.SetProperty("Length", 6.0);
			Assert.Equal(1, service.CountUndo);

			service.GoUndo();
			Assert.Equal(4.0, beam.GetValue().Length);
			Assert.Equal(1, service.CountRedo);

			service.GoRedo();
			Assert.Equal(6.0, beam.GetValue().Length);
			Assert.Equal(1, service.CountUndo);
			Assert.Equal(0, service.CountRedo);
		}

		[Fact]
		public void Edits_inside_a_transaction_undo_as_one_step()
		{
			var (service, beam) = Edited();
			var id = service.BeginTransaction("rename and extend");
			beam.SetProperty("Name", "B2");
			beam.SetProperty("Length", 8.0);
			service.CommitTransaction(id);
			Assert.Equal(1, service.CountUndo);

			service.GoUndo();
			Beam back = beam.GetValue();
			Assert.Equal("B1", back.Name);
			Assert.Equal(4.0, back.Length);
		}

		[Fact]
		public void A_new_edit_clears_redo()
		{
			var (service, beam) = Edited();
			beam.SetProperty("Length", 6.0);
			service.GoUndo();
			beam.SetProperty("Name", "B3");
			Assert.Equal(0, service.CountRedo);
		}
	}
}
