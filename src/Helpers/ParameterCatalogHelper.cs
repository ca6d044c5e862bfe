/*
 * Finds how deep a parameter catalogue tree goes by recursing into every sub-catalogue and keeping
 * the largest depth.
 */
using Configurer.CommonObjects.ConfigurationClasses;
using System.Linq;

namespace Configurer.CommonObjects.Helpers
{
    public static class ParameterCatalogHelper
    {
        public static int GetCatalogDepth(ParameterCatalogue catalog, int currentDepth)
        {
            var subCatalogues = catalog.SubCatalogues;

            if (!subCatalogues.Any())
            {
                return currentDepth;
            }

            // A root whose child has one child, called with 0, returns 2. A leaf returns
            // currentDepth unchanged.
            return subCatalogues.Max(subCatalog => GetCatalogDepth(subCatalog, currentDepth + 1));
        }
    }
}
