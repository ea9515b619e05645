// Stand-in for the System.Linq.Dynamic library: string orderings and predicates, handed on to
// System.Linq.Dynamic.Core.
namespace System.Linq.Dynamic
{
    public static class DynamicQueryable
    {
        public static IQueryable<T> OrderBy<T>(IQueryable<T> source, string ordering, params object[] values)
        {
            return global::System.Linq.Dynamic.Core.DynamicQueryableExtensions.OrderBy(source, ordering, values);
        }

        public static IQueryable<T> Where<T>(IQueryable<T> source, string predicate, params object[] values)
        {
            return global::System.Linq.Dynamic.Core.DynamicQueryableExtensions.Where(source, predicate, values);
        }
    }
}
