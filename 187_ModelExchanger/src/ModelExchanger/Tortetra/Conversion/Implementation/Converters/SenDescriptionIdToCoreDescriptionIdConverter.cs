/*
 * Turns a design code text into a DescriptionId value by uppercasing the first letter of each
 * space-separated piece and joining the pieces with no separator. Blank input, a blank result, or
 * text with no matching enum member gives DescriptionId.Unknown.
 */
using CSInfrastructure.Converters;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.Enums;

namespace ModelExchanger.Tortetra.Conversion.Implementation.Converters
{
    public class SenDescriptionIdToCoreDescriptionIdConverter : IModelConverter<string, DescriptionId>
    {
        public DescriptionId Convert(string source, DescriptionId destination)
        {
            //// source is e.g. NEN EN 1993-1-1-2011
            if (string.IsNullOrWhiteSpace(source))
            {
                return DescriptionId.Unknown;
            }

            var result = source.ConvertTo(x => x.UppercaseFirst(), ' ');
            var final = string.Join(string.Empty, result);

            return string.IsNullOrWhiteSpace(final)
                ? DescriptionId.Unknown
                : final.ToEnum(DescriptionId.Unknown);
        }
    }
}
