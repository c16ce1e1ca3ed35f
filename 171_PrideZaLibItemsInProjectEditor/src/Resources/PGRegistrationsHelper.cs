/*
 * Sets up a property grid for editing cross-sections. RegisterUserMprl builds one reference
 * resolver and registers, on the given creator, a presenter builder, shared model properties, and
 * one resource per shape type. Each plain shape resource is wrapped in a CssModelResource. Each
 * composed shape resource is wrapped in a ComposedCssModelResource, typed by the component shape
 * it is built from. The general cross-section resource and a dimensions validator are added
 * directly. PresenterBuilder picks a custom WPF control for five specific value types and gives no
 * presenter for anything else.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.GeometricItems;
using SyneLin.Plugins.PGTyped;
using SyneLin.WsLibCssService;
using PrideZa.LibItemsInProjectEditor.Controls;
using PrideZa.LibItemsInProjectEditor.Models;
using PrideZa.LibItemsInProjectEditor.Resources.Timber;
using PrideZa.LibItemsInProjectEditor.Services;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.Presentation.Groups;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.PropertyGrid.Validation;
using PrideZa.UserMprl;
using PrideZa.UserMprl.CssData;
using PrideZa.UserMprl.Models;
using System.Windows;
using System.Windows.Controls;

namespace PrideZa.LibItemsInProjectEditor.Resources;

public static class PGRegistrationsHelper
{
    /// <summary>
    /// This is an extension method on the creator. The same userMprlService goes to the resolver
    /// and to GeneralCrossSectionResource, so shape references and general sections work from one
    /// user database service.
    /// </summary>
    public static void RegisterUserMprl(this PropertyGridCreator creator, IUserMprlDatabaseService userMprlService)
    {
        // This single resolver instance is captured by the local functions AddCss and
        // AddComposedCss. Every plain and composed shape registered below therefore shares it.
        // Only the user database service comes from the caller; MprlService is created here on
        // each call.
        ICssRefResolver cssRefResolver = new CssRefResolver(new MprlService(), userMprlService);

        //register presenter builder
        creator.Add(new PresenterBuilder(), 2);

        //properties for CssDataBase
        creator.Add(new SharedCssModelResource());

        //properties for each css shape
        //steel
        AddCss(new ShapeSteelIResource());
        // Each AddCss call infers T from the resource's ICssShapeResource<T> interface. For
        // example, ShapeSteelAngleResource closes it over ShapeSteelAngle, so the registration
        // below targets CssModel<ShapeSteelAngle>.
        AddCss(new ShapeSteelChannelResource());
        AddCss(new ShapeSteelAngleResource());
        AddCss(new ShapeSteelCircularHollowResource());
        AddCss(new ShapeSteelRectangularHollowResource());
        AddCss(new ShapeSteelRectangleResource());
        AddCss(new ShapeSteelRoundResource());
        //steel composed
        AddComposedCss<ShapeSteelTICut, ShapeSteelI>(new ShapeSteelTICutResource());
        // The second type argument must be the component type that the composed shape's
        // ShapeComposed base uses. For example, Box2L pairs with ShapeSteelAngle and Box2U with
        // ShapeSteelChannel. A mismatched pair breaks the where clause on AddComposedCss and fails
        // to compile.
        AddComposedCss<ShapeSteelBox2I, ShapeSteelI>(new ShapeSteelBox2IResource());
        AddComposedCss<ShapeSteelBox2L, ShapeSteelAngle>(new ShapeSteelBox2LResource());
        AddComposedCss<ShapeSteelBox2U, ShapeSteelChannel>(new ShapeSteelBox2UResource());
        AddComposedCss<ShapeSteelBox4L, ShapeSteelAngle>(new ShapeSteelBox4LResource());
        AddComposedCss<ShapeSteelPairI, ShapeSteelI>(new ShapeSteelPairIResource());
        AddComposedCss<ShapeSteelPairLt, ShapeSteelAngle>(new ShapeSteelPairLtResource());
        AddComposedCss<ShapeSteelPairLu, ShapeSteelAngle>(new ShapeSteelPairLuResource());
        AddComposedCss<ShapeSteelPairUc, ShapeSteelChannel>(new ShapeSteelPairUcResource());
        AddComposedCss<ShapeSteelPairUo, ShapeSteelChannel>(new ShapeSteelPairUoResource());
        //steel welded
        AddCss(new ShapeSteelWeldedIResource());
        AddCss(new ShapeSteelWeldedIAsymResource());
        AddCss(new ShapeSteelWeldedTResource());
        AddCss(new ShapeSteelBoxFlResource());
        AddCss(new ShapeSteelBoxWebResource());
        AddCss(new ShapeSteelBoxDeltaResource());
        AddCss(new ShapeSteelBoxTriangleResource());
        //thin walled
        AddCss(new ShapeThinWalled2CoResource());
        AddCss(new ShapeThinWalled2CpoResource());
        AddCss(new ShapeThinWalledCircularHollowResource());
        AddCss(new ShapeThinWalledCpResource());
        AddCss(new ShapeThinWalledCResource());
        AddCss(new ShapeThinWalledGeneralResource());
        AddCss(new ShapeThinWalledLgenResource());
        AddCss(new ShapeThinWalledLResource());
        AddCss(new ShapeThinWalledOmegaResource());
        AddCss(new ShapeThinWalledRectangularHollowResource());
        AddCss(new ShapeThinWalledRegPolygonResource());
        AddCss(new ShapeThinWalledSigmaResource());
        AddCss(new ShapeThinWalledUResource());
        AddCss(new ShapeThinWalledZedResource());
        AddCss(new ShapeThinWalledZResource());

        // timber
        AddCss(new ShapeTimberRectangleResource());

        //concrete basic
        AddCss(new ShapeConcreteRectangleResource());
        AddCss(new ShapeConcreteOResource());
        AddCss(new ShapeConcreteIResource());
        AddCss(new ShapeConcreteTResource());
        AddCss(new ShapeConcreteLResource());
        AddCss(new ShapeConcreteLInvertedResource());
        AddCss(new ShapeConcreteTInvertedResource());
        AddCss(new ShapeConcreteUResource());
        AddCss(new ShapeConcreteZResource());
        AddCss(new ShapeConcreteSResource());
        AddCss(new ShapeConcreteOvalResource());
        AddCss(new ShapeConcreteRectangleHollowResource());
        AddCss(new ShapeConcreteOHollowResource());
        //concrete detail
        AddCss(new ConcreteDetail.ShapeConcreteIHaunchChamferResource());
        AddCss(new ConcreteDetail.ShapeConcreteIResource());
        AddCss(new ConcreteDetail.ShapeConcreteRectangleResource());
        AddCss(new ConcreteDetail.ShapeConcreteTInvertedResource());
        AddCss(new ConcreteDetail.ShapeConcreteTResource());
        //concrete advanced
        AddCss(new ConcreteAdvanced.ShapeConcreteBox1Resource());
        AddCss(new ConcreteAdvanced.ShapeConcreteBoxResource());
        AddCss(new ConcreteAdvanced.ShapeConcreteIHaunchChamferAssymResource());
        AddCss(new ConcreteAdvanced.ShapeConcreteIHaunchedResource());
        AddCss(new ConcreteAdvanced.ShapeConcreteRectOnTrapezoidSheetNegResource());
        AddCss(new ConcreteAdvanced.ShapeConcreteRectOnTrapezoidSheetResource());
        AddCss(new ConcreteAdvanced.ShapeConcreteRevUResource());
        AddCss(new ConcreteAdvanced.ShapeConcreteT1Resource());
        AddCss(new ConcreteAdvanced.ShapeConcreteT2Resource());
        AddCss(new ConcreteAdvanced.ShapeConcreteTChamfer1Resource());
        AddCss(new ConcreteAdvanced.ShapeConcreteTChamfer2Resource());
        AddCss(new ConcreteAdvanced.ShapeConcreteTrapezoidResourcecs());
        AddCss(new ConcreteAdvanced.ShapeConcreteTrev1Resource());
        AddCss(new ConcreteAdvanced.ShapeConcreteTrev2Resource());
        AddCss(new ConcreteAdvanced.ShapeConcreteTT1Resource());
        AddCss(new ConcreteAdvanced.ShapeConcreteTTResource());
        // This model is registered without CssModelResource or the shared resolver. Its resource
        // takes the user database service directly.
        creator.Add<GeneralCrossSectionModel>(new GeneralCrossSectionResource(userMprlService));


        //register special validators
        creator.Add(new CssDimensionsValidator(), int.MinValue);

        void AddCss<T>(ICssShapeResource<T> resource) where T : class, ICssShape
        {
            // The registration is for the wrapper type CssModel<T>, not the shape T. The
            // shape-specific resource and the shared resolver are both handed to CssModelResource.
            creator.Add<CssModel<T>>(new CssModelResource<T>(resource, cssRefResolver));
        }

        void AddComposedCss<T, TComponent>(ICssShapeResource<T> resource)
            where T : ShapeComposed<TComponent>
            where TComponent : ICssShape
        {
            // This works like AddCss, but the registered model type carries both the composed
            // shape and its component type. This lets ComposedCssModelResource know which shape
            // the parts are made of.
            creator.Add<ComposedCssModel<T, TComponent>>(new ComposedCssModelResource<T, TComponent>(resource, cssRefResolver));
        }
    }

    /// <summary>
    /// This builder is added to the creator with 2 as the second argument. It supplies custom
    /// property editors and does not customise groups.
    /// </summary>
    private sealed class PresenterBuilder : IPresenterBuilder
    {
        public IPropertyPresenter Create(Property property, PropertyDescriptor descriptor)
        {
            // The checks compare Type objects for exact equality, so a subclass of a listed type
            // does not match and falls through to null. Only one control is returned, and the
            // first match wins.
            if (descriptor.PresentedValueType == typeof(MaterialMprlData))
                return new MaterialControl();
            
            if (descriptor.PresentedValueType == typeof(ShapeControlValue))
                return new ShapeControl();

            if (descriptor.PresentedValueType == typeof(EditButtonPropertyValue))
                return new EditButtonControl();

            if (descriptor.PresentedValueType == typeof(ThinWalledSectCenterline))
                return new CenterlineControl();

            if (descriptor.PresentedValueType == typeof(WeldDataCmdProp))
                return new WeldControl();

            // Null here means this builder offers no custom presenter for the property.
            return null;
        }

        public IGroupPresenter Create(Group group, GroupDescriptor descriptor)
        {
            // No group descriptor gets a custom presenter from this builder.
            return null;
        }
    }
}
