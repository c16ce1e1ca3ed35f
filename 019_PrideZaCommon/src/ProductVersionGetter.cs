/*
 * Reports V24 as the product major version, a fixed value.
 */
using PrideZa.Diagnostics;

namespace PrideZa.Common
{
    public class ProductVersionGetter : IProductVersionGetter
    {
        public ProductMajorVersion ProductMajorVersion => ProductMajorVersion.V24;
    }
}
