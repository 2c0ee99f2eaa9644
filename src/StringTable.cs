// Stand-in for the product's string-hiding table. The real table is not in the repository and
// is not rebuilt: every id decodes to the placeholder "#" + id (ol99ukmDA(8226) is "#8226").
namespace StringResources
{
    public static class StringTable
    {
        public static string ol99ukmDA(int id)
        {
            return "#" + id;
        }

        /// <summary>The same call under another name.</summary>
        public static string GetString(int id)
        {
            return ol99ukmDA(id);
        }
    }
}
