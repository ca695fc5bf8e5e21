// Replacement for three LibUsbDotNet namespaces that BelveRio's files name in using directives and
// take nothing from. A namespace reaches another assembly only through a type in it, so each holds
// one empty class.
namespace LibUsbDotNet.Info
{
    public static class NamespaceMarker
    {
    }
}

namespace LibUsbDotNet.LudaHelpers
{
    public static class NamespaceMarker
    {
    }
}

namespace LibUsbDotNet.Descriptors
{
    public static class NamespaceMarker
    {
    }
}
