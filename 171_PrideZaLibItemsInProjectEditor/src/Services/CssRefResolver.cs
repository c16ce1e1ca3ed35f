/*
 * Turns a cross-section reference into its display name, and in Resolve also into its shape.
 * Library references are looked up through the MPRL service by table id and element name. Custom
 * references are read asynchronously from the user database, using the general repository or the
 * plain CSS repository depending on the IsGeneralCss flag. A missing element or entry yields null,
 * and an unknown reference subtype throws ArgumentException.
 */
using SyneLin.WsLibCssService;
using PrideZa.CssDialogService.Models;
using PrideZa.LibItemsInProjectEditor.Conversion;
using PrideZa.UserMprl;
using PrideZa.UserMprl.CssData;
using PrideZa.UserMprl.Infrastructure.Entities;

namespace PrideZa.LibItemsInProjectEditor.Services
{
    internal class CssRefResolver : ICssRefResolver
    {
        private readonly IMprlService _mprlService;
        private readonly IUserMprlDatabaseService _userMprlDatabaseService;

        public CssRefResolver(IMprlService mprlService, IUserMprlDatabaseService userMprlDatabaseService)
        {
            _mprlService = mprlService;
            _userMprlDatabaseService = userMprlDatabaseService;
        }

        public async Task<CssRefResult?> Resolve(CssRef cssRef, CancellationToken cancellationToken = default)
        {
            switch (cssRef)
            {
                case CssRef.Mprl mprlRef:
                {
                    // A null element means no table with that id, or no element of that exact name
                    // in it; the result is then null rather than an exception.
                    var element = _mprlService.GetElement(mprlRef.TableId, mprlRef.ElementName);
                    if (element == null)
                    {
                        return null;
                    }

                    var cssNamed = new CssRefResult(new CssRefNamed(mprlRef), MprlConvert.Convert(element));
                    return cssNamed;
                }
                case CssRef.Custom customRef:
                {
                    if (customRef.IsGeneralCss)
                    {
                        // General cross-sections are stored in their own repository, separate from
                        // the plain CSS entries read in the else branch.
                        var cssEntry = await _userMprlDatabaseService.GcssRepository.Get(customRef.Id, cancellationToken);
                        if (cssEntry != null)
                        {
                            // For a general entry only the stored name is used; the shape is a
                            // freshly constructed ShapeSteelGcss rather than one read from the
                            // entry.
                            return new CssRefResult(new CssRefNamed(cssEntry.Name, customRef), new ShapeSteelGcss());
                        }
                    }
                    else
                    {
                        var cssEntry = await _userMprlDatabaseService.CssRepository.Get(customRef.Id, cancellationToken);
                        if (cssEntry != null)
                        {
                            // Plain entries carry their own stored shape, which is read through
                            // Shape.Get.
                            var cssNamed = new CssRefResult(new CssRefNamed(cssEntry.Name, customRef), cssEntry.Shape.Get());
                            return cssNamed;
                        }
                    }

                    return null;
                }
                default:
                    // Any CssRef subtype other than Mprl or Custom ends here, so a new subtype
                    // needs its own case in both methods.
                    throw new ArgumentException($"Unknown cross-section reference type. Type name '{cssRef.GetType().FullName}'");
            }
        }
        
        public async Task<CssRefNamed?> ResolveToNamed(CssRef cssRef, CancellationToken cancellationToken = default)
        {
            switch (cssRef)
            {
                case CssRef.Mprl mprlRef:
                    // A library reference becomes named directly from its own data, without
                    // touching MPRL storage, so it is never null here, unlike in Resolve.
                    return new CssRefNamed(mprlRef);
                case CssRef.Custom customRef:
                {
                    if (customRef.IsGeneralCss)
                    {
                        var cssEntry = await _userMprlDatabaseService.GcssRepository.Get(customRef.Id, cancellationToken);
                        if (cssEntry != null)
                        {
                            return new CssRefNamed(cssEntry.Name, customRef);
                        }
                    }
                    else
                    {
                        var cssEntry = await _userMprlDatabaseService.CssRepository.Get(customRef.Id, cancellationToken);
                        if (cssEntry != null)
                        {
                            return new CssRefNamed(cssEntry.Name, customRef);
                        }
                    }
            
                    // Reached when the repository has no entry for the id, in either branch.
                    return null;
                }
                default:
                    throw new ArgumentException($"Unknown cross-section reference type. Type name '{cssRef.GetType().FullName}'");
            }
        }
    }
}
