// Stand-in for the ComponentOne C1Report library (namespace C1.Win.C1Report), written from the
// program's callers: one file imports the namespace and uses nothing from it.
namespace C1.Win.C1Report
{
    internal static class Zastepstwo
    {
    }
}
