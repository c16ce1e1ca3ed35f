/*
 * Works out which application modules the current user may start, as the intersection of modules
 * enabled by licence data and modules whose executables exist on disk. RefreshAsync first
 * refreshes licence and seat state through the authentication, seat-status and seat services,
 * optionally reserving a seat. It then reads licence flags from the shared DE.Instance.Data
 * dictionary, keyed by integer codes from 1001 upward. The licence read and the status check both
 * read that dictionary after the refresh, and a value counts as granted when it is present and
 * non-zero.
 */
namespace PrideZa.Launcher.Services
{
    using GALVENO.Common;
    using SyneLin.LTools;
    using SyneLin.WsBase;
    using PrideZa.Diagnostics;
    using PrideZa.License.Auth;
    using PrideZa.License.Seat;
    using PrideZa.Launcher.Models;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using System.Threading.Tasks;
    using System.Threading;

    /// <summary>
    /// Implements IAllowedModulesProvider; its only public entry point is RefreshAsync, and the
    /// private helpers are called from it in a fixed order.
    /// </summary>
    public class AllowedModulesProvider : IAllowedModulesProvider
    {
        private readonly IProcessPathService processPathService;
        private readonly IAuthenticationInformationProvider authenticationInformationProvider;
        private readonly ISeatStatusProvider seatStatusProvider;
        private readonly ISeatService seatService;

        /// <summary>
        /// Starts empty, is set to null when CheckLicenseForID passes and to a decoded message
        /// otherwise; in this class it is only written.
        /// </summary>
        private string status = string.Empty;

        /// <summary>
        /// Static so the static helpers ReadLicences, IsAvailable and CheckLicenseForID can log
        /// through the same logger as instance code.
        /// </summary>
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("launcher.app.license");

        public AllowedModulesProvider(
            IProcessPathService processPathService,
            IAuthenticationInformationProvider authenticationInformationProvider,
            ISeatStatusProvider seatStatusProvider,
            ISeatService seatService)
        {
            this.processPathService = processPathService;
            this.authenticationInformationProvider = authenticationInformationProvider;
            this.seatStatusProvider = seatStatusProvider;
            this.seatService = seatService;
        }

        /// <summary>
        /// Runs the whole refresh on a thread-pool task; if the token is already cancelled before
        /// the task starts, the returned task is cancelled and nothing is read.
        /// </summary>
        public Task<List<Module>> RefreshAsync(bool reserveLicenseSeatIfNeeded, CancellationToken cancellationToken)
        {
            return Task.Run(async () =>
            {
                ideaLogger.LogDebug("Refreshing license information");
                // Awaited before any licence flags are read, so a seat reservation requested here
                // finishes before ReadLicences runs.
                await RefreshLicenceStatusAsync(reserveLicenseSeatIfNeeded, cancellationToken);

                var licencedModules = ReadLicences();
                var installedModules = ReadModules();

                // LINQ Intersect keeps only modules present in both lists, drops duplicates and
                // keeps the order of the licensed list, which is enum declaration order.
                var result = licencedModules.Intersect(installedModules).ToList();

                return result;
            }, cancellationToken);
        }

        private static List<Module> ReadLicences()
        {
            StringEncoder enc = new StringEncoder();
            // Logs a message decoded at run time by StringEncoder; the text is not spelled out
            // here.
            ideaLogger.LogDebug(enc.Decrypt(() => new byte[] { 212, 135, 237, 137, 235, 139, 232, 141, 174, 143, 227, 145, 230, 147, 245, 149, 228, 151, 236, 153 }, 134));

            // Index i holds the flag for licence code 1000 + i, so the array covers codes 1001 to
            // 1054; index 0 is never written and stays false.
            var active = new bool[55];

            for (int i = 1; i < 55; i++)
            {
                active[i] = IsAvailable(i + 1000);
            }

            // When this check fails, the method returns an empty list, so no module is licensed,
            // not even Bim, which is otherwise always allowed.
            if (!CheckModules.CheckLastRelease())
            {
                return new List<Module>();
            }

            // Each enum value gets its own rule. For example, Rcs needs code 1005 plus any of
            // 1001, 1002, 1009 or 1010, and MemberSteel needs both 1049 and 1029. Enum values not
            // named in the switch fall to false.
            var modules = Enum.GetValues(typeof(Module))
                .Cast<Module>()
                .Where(module => module switch
                {
                    Module.Rcs => (active[1] || active[2] || active[9] || active[10]) && active[5],
                    Module.Gcss => active[14] && active[15],
                    Module.Beam => active[24],
                    Module.Column => active[25],
                    Module.Frame => active[23],
                    Module.Slab => active[22],
                    Module.Corbel => active[27],
                    Module.Detail => active[42] || active[43],
                    Module.Connection => active[28],
                    Module.Bim => true,
                    Module.ImportAxis => active[21],
                    Module.ImportMidasCivil => active[21] && active[26],
                    Module.ImportMidasGen => active[21] && active[26],
                    Module.ImportRFEM => active[21],
                    Module.ImportNexis => active[21],
                    Module.ImportSEN => active[21],
                    Module.ImportRobot => active[21],
                    Module.ImportSAP2000 => active[21],
                    Module.MemberConcrete => active[49] && active[12],
                    Module.MemberSteel => active[49] && active[29],
                    Module.Checkbot => active[54],
                    _ => false,
                })
                .ToList();

            // Decoded closing log message, written only on the non-empty path.
            ideaLogger.LogDebug(enc.Decrypt(() => new byte[] { 227, 178, 214, 180, 212, 182, 211, 184, 153, 186, 222, 188, 211, 190, 219, 192 }, 177));
            return modules;
        }

        private List<Module> ReadModules()
        {
            ideaLogger.LogTrace("Constructing modules...");

            // The method group filters every Module value by whether its executable is found by
            // processPathService.
            var modules = Enum.GetValues(typeof(Module)).Cast<Module>()
                .Where(processPathService.ModuleExecutableExists).ToList();

            ideaLogger.LogTrace("Modules constructed.");

            return modules;
        }

        /// <summary>
        /// Returns true only when the code exists in DE.Instance.Data and its value is non-zero; a
        /// missing key leaves value null and gives false.
        /// </summary>
        private static bool IsAvailable(int code)
        {
            bool retVal = false;
            DE.Instance.Data.TryGetValue(code, out object value);
            // The stored object is unboxed as uint, so this check expects entries stored as boxed
            // uint values.
            if (value != null && (uint)value != 0)
            {
                retVal = true;
            }

            return retVal;
        }

        private async Task RefreshLicenceStatusAsync(bool reserveLicenseSeatIfNeeded, CancellationToken cancellationToken)
        {
            StringEncoder enc = new StringEncoder();

            var authenticationStatus = authenticationInformationProvider.GetAuthenticatedUserInformation();
            var seatStatus = await seatStatusProvider.GetSeatStatusAsync(EmbeddedOperationMode.FullControl, cancellationToken);

            // Licence handling continues when either authentication information or a seat status
            // is available; only when both are null does the else branch release the seat.
            if (authenticationStatus != null || seatStatus != null)
            {
                if (reserveLicenseSeatIfNeeded)
                {
                    // A seat is reserved only when the caller asked for it;
                    // ReserveSeatIfInvalidAsync is awaited before the licence check below reads
                    // the dictionary.
                    await seatService.ReserveSeatIfInvalidAsync(cancellationToken);
                }

                if (!CheckLicenseForID())
                {
                    status = enc.Decrypt("530D6A0F35117D137F1565173B192C1B291D2C1F", 12);
                }
                else
                {
                    status = null;
                }
            }
            else
            {
                seatService.ReleaseSeat();
                // Both outcomes of the else branch leave no seat held and a non-null status
                // message.
                status = enc.Decrypt("7C315B335735783757394E3B7A3D513F35412C432045", 48);
            }
        }

        /// <summary>
        /// Evaluates a combined licence condition from seventeen codes in DE.Instance.Data, each
        /// read with the same pattern: missing key means 0, otherwise the value is unboxed as uint.
        /// </summary>
        private static bool CheckLicenseForID()
        {
            DE.Instance.Data.TryGetValue(1026, out object seccon);
            uint secconVal = 0;
            if ((seccon != null))
            {
                secconVal = (uint)seccon;
            }

            DE.Instance.Data.TryGetValue(1028, out object conn);
            uint connVal = 0;
            if ((conn != null))
            {
                connVal = (uint)conn;
            }

            DE.Instance.Data.TryGetValue(1021, out object secconsub);
            uint secconsubVal = 0;
            if ((secconsub != null))
            {
                secconsubVal = (uint)secconsub;
            }

            DE.Instance.Data.TryGetValue(1020, out object secconma);
            uint secconmaVal = 0;
            if ((secconma != null))
            {
                secconmaVal = (uint)secconma;
            }

            DE.Instance.Data.TryGetValue(1008, out object seccona3d);
            uint seccona3dVal = 0;
            if ((seccona3d != null))
            {
                seccona3dVal = (uint)seccona3d;
            }

            DE.Instance.Data.TryGetValue(1016, out object cpathced);
            uint cpathVal = 0;
            if ((cpathced != null))
            {
                cpathVal = (uint)cpathced;
            }

            DE.Instance.Data.TryGetValue(1001, out object con);
            uint conVal = 0;
            if ((con != null))
            {
                conVal = (uint)con;
            }

            DE.Instance.Data.TryGetValue(1002, out object cst);
            uint cstVal = 0;
            if ((cst != null))
            {
                cstVal = (uint)cst;
            }

            DE.Instance.Data.TryGetValue(1009, out object con3d);
            uint con3dVal = 0;
            if ((con3d != null))
            {
                con3dVal = (uint)con3d;
            }

            DE.Instance.Data.TryGetValue(1010, out object cst3d);
            uint cst3dVal = 0;
            if ((cst3d != null))
            {
                cst3dVal = (uint)cst3d;
            }

            DE.Instance.Data.TryGetValue(1019, out object wpc);
            uint wpcVal = 0;
            if ((wpc != null))
            {
                wpcVal = (uint)wpc;
            }

            DE.Instance.Data.TryGetValue(1033, out object ssc);
            uint sscVal = 0;
            if ((ssc != null))
            {
                sscVal = (uint)ssc;
            }

            DE.Instance.Data.TryGetValue(1037, out object c3dc);
            uint c3dcVal = 0;
            if ((c3dc != null))
            {
                c3dcVal = (uint)c3dc;
            }

            DE.Instance.Data.TryGetValue(1041, out object rswtc);
            uint rswtcVal = 0;
            if ((rswtc != null))
            {
                rswtcVal = (uint)rswtc;
            }

            DE.Instance.Data.TryGetValue(1042, out object rswcc);
            uint rswcVal = 0;
            if ((rswcc != null))
            {
                rswcVal = (uint)rswcc;
            }

            DE.Instance.Data.TryGetValue(1043, out object rswmc);
            uint rswmVal = 0;
            if ((rswmc != null))
            {
                rswmVal = (uint)rswmc;
            }

            DE.Instance.Data.TryGetValue(1046, out object wtconc);
            uint wtconVal = 0;
            if ((wtconc != null))
            {
                wtconVal = (uint)wtconc;
            }

            // Non-short-circuit | binds tighter than &&, so this is true when at least one of
            // codes 1001, 1002, 1009, 1010, 1020, 1021, 1026, 1028, 1042 or 1043 is non-zero and
            // all of codes 1008, 1016, 1019, 1033, 1037, 1041 and 1046 are non-zero. For example,
            // with only 1001 set among the first ten and 1016 missing, the result is false.
            return (((((conVal > 0) | (cstVal > 0)) | (con3dVal > 0)) | (cst3dVal > 0)) | (secconmaVal > 0)) | (secconsubVal > 0) | (secconVal > 0) | (connVal > 0) | (rswcVal > 0) | (rswmVal > 0)
                && ((seccona3dVal > 0) & (cpathVal > 0) & (wpcVal > 0) & (sscVal > 0) & (c3dcVal > 0) & (rswtcVal > 0) & (wtconVal > 0));
        }
    }
}
