/*
 * Declares the named data feed that carries MaterialDataFeedMessage lists of library materials.
 */
using PrideZa.PropertyGrid.DataFeeds;

namespace PrideZa.PropertyGrid.WsLib
{
    public static class LibItemDataFeeds
    {
        public static readonly DataFeed AddEditMaterialDataDataFeed = new DataFeed<MaterialDataFeedMessage>("add_edit_materialdata_datafeed");
    }
}
