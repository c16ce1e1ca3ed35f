using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using GALVENO.Concrete.SingleCheckProject;
using GALVENO.DataModel;
using GALVENO.StructModel.Structure;
using PrideZa.SMemberModel;
using Xunit;

namespace Tests.GALVENOConcreteSingleCheckProjec
{
	public class SingleCheckProjectTests
	{
		[Fact]
		public void Check_members_of_a_project_are_written_to_XML_and_read_back()
		{
			// The project's members as the class factories create them: a SimpleCheckMember added
			// to the member container, its Id the one the container gave.
			var storage = new ContainerStorageImmutable();
			var members = storage.GetContainer<ICheckMember>();
			var first = new SimpleCheckMember();
			first.Id = members.Add(first);
			var column = new SimpleCheckMember { Name = "Column C1" };
			members.AddWithId(column, 7);
			column.Id = 7;

			var xml = new XElement("Project", members.WriteXElement<SimpleCheckMember>());
			var read = new Container<ICheckMember>();
			read.ReadXElement<SimpleCheckMember>(XElement.Parse(xml.ToString()));

			Assert.Equal(new[] { 1, 7 }, read.GetElements().Keys.OrderBy(k => k));
			Assert.Equal("Member", read.GetValue(1).Name);
			Assert.Equal("Column C1", read.GetValue(7).Name);
			Assert.IsType<SimpleCheckMember>(read.GetValue(7));
		}

		[Fact]
		public void Time_dependent_analysis_is_switched_in_the_modeler_functions()
		{
			var modeler = new RcsModeler { Functionality = new List<RcsFuncion>() };
			modeler.SetOnOffFunctionalityTDA(true);
			modeler.SetOnOffFunctionalityTDA(true);
			Assert.Equal(new[] { RcsFuncion.CalculationTDA }, modeler.GetFunctionality());
			modeler.SetOnOffFunctionalityTDA(false);
			Assert.Empty(modeler.GetFunctionality());

			// Without a list of functions the modeler has none, and switching on makes the list.
			var bare = new RcsModeler();
			bare.SetOnOffFunctionalityTDA(true);
			Assert.Equal(new[] { RcsFuncion.CalculationTDA }, bare.GetFunctionality());
		}
	}
}
