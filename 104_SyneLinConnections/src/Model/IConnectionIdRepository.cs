/*
 * Declares id issuing for plates, welds, concrete blocks and connectors, each Get method paired
 * with a matching Last property.
 */
namespace SyneLin.Connections.Model
{
    public interface IConnectionIdRepository
    {
        int LastUniquePlateId { get; }

        int LastUniqueWeldId { get; }

        int LastConcreteBlockId { get; }

		int LastUniqueConnectorId { get; }

        int GetUniquePlateId();

        int GetUniqueWeldId();

        int GetUniqueConcreteBlockId();

		int GetUniqueConnectorId();
    }
}
