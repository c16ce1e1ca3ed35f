using System;
using System.Collections.Generic;
using System.IO;
using SyneLin.PictureGallery;
using SyneLin.PictureGallery.Command;
using SyneLin.PictureGallery.Model;
using SyneLin.TemplateFileManagerUI;
using Xunit;

namespace Tests.SyneLinPictureGallery
{
	public class PictureGalleryTests
	{
		public class BeamPicture : IPictureGalleryItem
		{
			public Guid ID { get; set; }

			public string Name { get; set; }

			public string Description { get; set; }

			public string PictureFileName { get; set; }

			public double Span { get; set; }
		}

		[Fact]
		public void PictureIsStoredListedAndRemoved()
		{
			string project = Path.Combine(Path.GetTempPath(), "gallery-" + Path.GetRandomFileName());
			string work = Path.Combine(project, "work");
			Directory.CreateDirectory(work);
			File.WriteAllText(Path.Combine(work, "beam.png"), "picture");

			using (var controller = new PictureGalleryController())
			{
				controller.SetProjectRootDirectory(project);
				var item = new BeamPicture { Name = "Beam", PictureFileName = "beam.png", Span = 6.5 };
				string manifest = controller.GetFactory().CreatePictureGalleryItemTemplate(work, item, new List<string> { "steel" });

				// what the add dialog does on OK
				var gallery = controller.GetFactory().CreatePictureGallery(Path.Combine(project, "Gallery"));
				new AddPictureIntoGalleryCommand().Execute(new AddPictureIntoGalleryCommandArg(manifest, item.ID, Guid.Empty, gallery));
				((IDisposable)gallery).Dispose();

				Assert.True(File.Exists(Path.Combine(project, "Gallery", "beam.png")));
				var stored = Assert.IsType<BeamPicture>(Assert.Single(controller.GetGalleryItems(new SimpleStringRequest("steel"))));
				Assert.Equal(item.ID, stored.ID);
				Assert.Equal(6.5, stored.Span);
				Assert.Empty(controller.GetGalleryItems(new SimpleStringRequest("timber")));

				controller.RemoveGalleryItems(new List<IPictureGalleryItem> { stored });
				Assert.Empty(controller.GetGalleryItems(new SimpleStringRequest("steel")));
			}
		}

		[Fact]
		public void PresenterIsRegisteredOncePerID()
		{
			using (var controller = new PictureGalleryController())
			{
				var id = Guid.NewGuid();
				controller.RegisterMultiPresenter(id, new List<IGalleryItemPresenter>());
				Assert.Throws<ArgumentException>(() => controller.RegisterMultiPresenter(id, new List<IGalleryItemPresenter>()));
				controller.UnregisterPresenter(id);
				Assert.Null(controller.GetPresenter(id));
			}
		}
	}
}
