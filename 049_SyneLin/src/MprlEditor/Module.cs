/*
 * Registers views in the Unity container that the constructor stores; Initialize runs the
 * registration.
 */
using System.Windows;
using Unity;
using Unity.Lifetime;

namespace SyneLin.MprlEditor
{
    public class Module
    {
        private readonly IUnityContainer container;

        public Module(IUnityContainer container)
        {
            this.container = container;
        }

        public void Initialize()
        {
            RegisterViewsAndServices();
        }


        protected void RegisterViewsAndServices()
        {
            // Resolving Control under this view-model type name yields an EditNameControl.
            container.RegisterType(typeof(System.Windows.Controls.Control), typeof(SyneLin.MprlEditor.View.EditNameControl), "SyneLin.MprlClient.ViewModel.TreeItemVM");
        }
    }
}
