using System.Collections.Generic;
using System.Runtime.Serialization;
using SyneLin.Common;
using Xunit;

namespace Tests.GALVENOUICommon
{
	public class UndoRedoViewModelTests
	{
		[DataContract]
		public class Beam
		{
			[DataMember]
			public double Length { get; set; }
		}

		[Fact]
		public void TheUndoRedoCommandFollowsTheService()
		{
			var service = new UrService();
			var beam = new UrClientComplex<Beam>();
			service.RegisterClient(beam);
			beam.SetProperty("Length", 4.0);
			using var vm = new UrServiceVM(service);
			var changed = new List<string>();
			vm.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
			Assert.False(vm.ActionCommand.CanExecute("Undo"));

			beam.SetProperty("Length", 6.0);
			Assert.True(vm.IsEnabledUndo);
			Assert.Contains("IsEnabledUndo", changed);
			Assert.False(vm.ActionCommand.CanExecute("Redo"));
			Assert.False(vm.ActionCommand.CanExecute("Refresh"));

			vm.ActionCommand.Execute("Undo");
			Assert.Equal(4.0, beam.GetValue().Length);
			Assert.False(vm.IsEnabledUndo);
			Assert.True(vm.ActionCommand.CanExecute("Redo"));

			vm.ActionCommand.Execute("Redo");
			Assert.Equal(6.0, beam.GetValue().Length);
			Assert.True(vm.ActionCommand.CanExecute("Undo"));
		}
	}
}
