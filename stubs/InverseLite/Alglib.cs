// Stand-in for the numeric library (alglib) that Module1 was compiled against; no registry
// serves it. Module1 names its namespace and passes its state along without reading it.
namespace alglib
{
}

namespace alglib_impl
{
    public struct ae_state
    {
    }
}
